// Stand-in for the installation sub-menu's presentation model: Seções, Tanque, Aplicativo and GPS open their
// configuration screens; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuInstalacao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuInstalacao(Navegador navegador) : base(navegador)
    {
        ComandoSecoes = new Comando(TelasConfiguracoes.Abrir(Navegador, "ModeloApresentacaoConfiguracaoSecao"));
        ComandoTanque = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoDoReservatorio>);
        ComandoAplicativo = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoDoAplicativo>);
        ComandoGps = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuGps>);
    }

    public ICommand ComandoSecoes { get; }

    public ICommand ComandoTanque { get; }

    public ICommand ComandoAplicativo { get; }

    public ICommand ComandoGps { get; }
}
