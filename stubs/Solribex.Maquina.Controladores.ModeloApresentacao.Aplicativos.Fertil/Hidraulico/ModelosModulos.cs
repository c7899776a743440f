// Stand-in for the presentation models of the module frames: the hydraulic frame (clock, alarms through the
// hydraulic application model, tank and calibration screens, back to the controller chooser), and the welcome
// screens of the three-product and "none" modules.
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;

public class ModeloApresentacaoConfiguracaoFertilHidraulico : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoFertilHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorHidraulico = modeloAplicacao;
        ModeloAplicacaoSistema = new SistemaHidraulico(modeloAplicacao);
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico { get; }

    /// <summary>The controller's clock (<c>Sistema.Relogio.DataHora</c>).</summary>
    public SistemaHidraulico ModeloAplicacaoSistema { get; }

    /// <summary>Opens the tank screen.</summary>
    public Task TaskComandoTanqueFertil()
    {
        Navegador.Abrir<ModeloApresentacaoConfiguracaoTanque>();
        return Task.CompletedTask;
    }

    /// <summary>Opens the calibration test.</summary>
    public Task TaskComandoCalibracaoFertil()
    {
        Navegador.Abrir<ModeloApresentacaoTesteCalibracaoHidraulico>();
        return Task.CompletedTask;
    }

    /// <summary>Back to the controller chooser this module was opened from.</summary>
    public Task FuncaoVoltar()
    {
        Navegador.Voltar();
        return Task.CompletedTask;
    }
}

public class ModeloApresentacaoConfiguracaoFertilHidraulicoTresProdutos(Navegador navegador) : ModeloApresentacaoBase(navegador);

public class ModeloApresentacaoConfiguracaoFertilNenhum(Navegador navegador) : ModeloApresentacaoBase(navegador);
