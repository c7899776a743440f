// Stand-in for the installation sub-menu's presentation model (the clock header's version): Seções, Tanque,
// Aplicativo, the two displacements and GPS open their configuration screens; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

public class ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        Relogio = new RelogioHidraulico(controlador.StatusControlador);
        ComandoSecoes = new Comando(TelasConfiguracoes.Abrir(Navegador, "ModeloApresentacaoConfiguracaoSecao"));
        ComandoTanque = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoDoReservatorio>);
        ComandoAplicativo = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoDoAplicativo>);
        ComandoDeslocamentoHorizontal = new Comando(TelasConfiguracoes.Abrir(Navegador, "ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps"));
        ComandoDeslocamentoVertical = new Comando(TelasConfiguracoes.Abrir(Navegador, "ModeloApresentacaoConfiguracaoDeslocamentoImplementoY"));
        ComandoGps = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuGps>);
    }

    public RelogioHidraulico Relogio { get; }

    public ICommand ComandoSecoes { get; }

    public ICommand ComandoTanque { get; }

    public ICommand ComandoAplicativo { get; }

    public ICommand ComandoDeslocamentoHorizontal { get; }

    public ICommand ComandoDeslocamentoVertical { get; }

    public ICommand ComandoGps { get; }
}
