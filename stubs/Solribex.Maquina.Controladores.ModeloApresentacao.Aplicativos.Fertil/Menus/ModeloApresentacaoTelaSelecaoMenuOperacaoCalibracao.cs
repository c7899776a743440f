// Stand-in for the calibration menu's presentation model: RPM, Calibração, Volume and Tabela open the
// hydraulic module's tests; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuOperacaoCalibracao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuOperacaoCalibracao(Navegador navegador) : base(navegador)
    {
        ComandoRpm = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoTesteRPMMaximoHidraulico>);
        ComandoCalibracao = new Comando(Navegador.Abrir<ModeloApresentacaoTesteCalibracaoHidraulico>);
        ComandoVolume = new Comando(Navegador.Abrir<ModeloApresentacaoTesteVolumeHidraulico>);
        ComandoTabela = new Comando(Navegador.Abrir<ModeloApresentacaoTabelaDeDosesHidraulico>);
    }

    public ICommand ComandoRpm { get; }

    public ICommand ComandoCalibracao { get; }

    public ICommand ComandoVolume { get; }

    public ICommand ComandoTabela { get; }
}
