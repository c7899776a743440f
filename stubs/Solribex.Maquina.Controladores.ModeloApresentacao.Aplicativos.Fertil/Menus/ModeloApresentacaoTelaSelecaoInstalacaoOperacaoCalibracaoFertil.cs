// Stand-in for the calibration menu's presentation model (the clock header's version): RPM, Calibração and
// Volume open the hydraulic module's tests; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

public class ModeloApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        StatusSistema = new RelogioHidraulico(controlador.StatusControlador);
        ComandoRpm = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoTesteRPMMaximoHidraulico>);
        ComandoCalibracao = new Comando(Navegador.Abrir<ModeloApresentacaoTesteCalibracaoHidraulico>);
        ComandoVolume = new Comando(Navegador.Abrir<ModeloApresentacaoTesteVolumeHidraulico>);
    }

    public RelogioHidraulico StatusSistema { get; }

    public ICommand ComandoRpm { get; }

    public ICommand ComandoCalibracao { get; }

    public ICommand ComandoVolume { get; }
}
