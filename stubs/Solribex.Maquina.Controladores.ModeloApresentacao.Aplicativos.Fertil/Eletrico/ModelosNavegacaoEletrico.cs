// Stand-in for the presentation models of the electric module's frame and navigation screens: the module frame
// (clock, start, back to the controller chooser), the 2-D/3-D navigation (live work data from the controller,
// power, refill, variable rate, map) and the work map.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

/// <summary>Forwards the change of a source property as the change of one of its own.</summary>
public abstract class Reflexo : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void Seguir(INotifyPropertyChanged fonte, params (string De, string Para)[] pares)
        => fonte.PropertyChanged += (_, e) =>
        {
            foreach (var (de, para) in pares)
                if (e.PropertyName == de)
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(para));
        };
}

public sealed class RelogioSistema
{
    public DateTime DataHora => DateTime.Now;
}

public sealed class StatusSistema
{
    public RelogioSistema Relogio { get; } = new();
}

public sealed class MonitorSistema
{
    public StatusSistema Status { get; } = new();
}

public class ModeloApresentacaoSeletorFertilEletricoMapas : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao;

    public ModeloApresentacaoSeletorFertilEletricoMapas(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        this.modeloAplicacao = modeloAplicacao;
        ComandoFinalizar = new Comando(() => modeloAplicacao.Ligado = false);
    }

    public MonitorSistema Monitor { get; } = new();

    /// <summary>Raised once the controller is connected.</summary>
    public event EventHandler? MonitorInicializado;

    /// <summary>Turns the controller off when the module is left.</summary>
    public ICommand ComandoFinalizar { get; }

    public bool Mapa2DInitialized { get; set; }

    public bool Mapa3DInitialized { get; set; }

    /// <summary>Back to the controller chooser, the screen this module was opened from.</summary>
    public Task FuncaoVoltar()
    {
        Navegador.Voltar();
        return Task.CompletedTask;
    }

    /// <summary>Connects the controller once both maps are ready.</summary>
    public void InitializeControlador()
    {
        if (Mapa2DInitialized && Mapa3DInitialized)
            InitializeControlador(true, true);
    }

    public void InitializeControlador(bool mapas, bool porta)
    {
        if (!mapas || !porta)
            return;
        modeloAplicacao.InicializarControlador();
        MonitorInicializado?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>The work data of the navigation screen: time, area, yield and tank level.</summary>
public sealed class DadosTrabalhoEletrico : Reflexo
{
    private readonly ControladorFertilSimulado controlador;

    public DadosTrabalhoEletrico(ControladorFertilSimulado controlador)
    {
        this.controlador = controlador;
        Seguir(controlador.Indicadores, (nameof(IndicadoresTrabalho.TempoProdutivo), nameof(TempoTrabalhado)),
            (nameof(IndicadoresTrabalho.AreaTrabalhada), nameof(AreaPercorrida)), (nameof(IndicadoresTrabalho.Rendimento), nameof(Rendimento)));
        Seguir(controlador.Produto1, (nameof(ProdutoFertil.PercentualTanque), nameof(NivelTanque)));
    }

    public Second? TempoTrabalhado => controlador.Indicadores.TempoProdutivo;

    public Hectare? AreaPercorrida => controlador.Indicadores.AreaTrabalhada;

    public float Rendimento => controlador.Indicadores.Rendimento;

    public float? NivelTanque => controlador.Produto1.PercentualTanque;
}

public sealed class StatusTrabalhoEletrico : Reflexo
{
    private readonly StatusControlador status;

    public StatusTrabalhoEletrico(StatusControlador status)
    {
        this.status = status;
        Seguir(status, (nameof(StatusControlador.Velocidade), nameof(Velocidade)), (nameof(StatusControlador.Status), nameof(Ligado)));
    }

    public KilometrePerHour? Velocidade => status.Velocidade;

    public bool Ligado => status.Status;
}

public sealed class AplicativoTrabalhoEletrico
{
    public AplicativoTrabalhoEletrico(StatusControlador status) => Status = new StatusTrabalhoEletrico(status);

    public StatusTrabalhoEletrico Status { get; }
}

/// <summary>The variable-rate switch: fixed or variable rate, sent to the controller as it changes.</summary>
public sealed class OpcoesTrabalhoEletrico : Reflexo
{
    private readonly ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao;

    public OpcoesTrabalhoEletrico(ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
    {
        this.modeloAplicacao = modeloAplicacao;
        Seguir(modeloAplicacao.ComandoAtual!, (nameof(ComandoFertil.TaxaVariada), nameof(TaxaVariadaAtiva)));
    }

    public bool TaxaVariadaAtiva
    {
        get => modeloAplicacao.ComandoAtual!.TaxaVariada;
        set
        {
            modeloAplicacao.ComandoAtual!.TaxaVariada = value;
            modeloAplicacao.ComandoAlterarComando.Execute(null);
        }
    }
}

public class ModeloApresentacaoNavegacaoEletrico : ModeloApresentacaoBase
{
    private int forceVistaAerea;
    private object? informacaoShapePoligono;

    public ModeloApresentacaoNavegacaoEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletrico = modeloAplicacao;
        var controlador = modeloAplicacao.Simulador;
        DadosTrabalho = new DadosTrabalhoEletrico(controlador);
        AplicativoTrabalho = new AplicativoTrabalhoEletrico(controlador.StatusControlador);
        OpcoesTrabalho = new OpcoesTrabalhoEletrico(modeloAplicacao);
        ComandoLigarDesligar = new Comando(() => modeloAplicacao.ComandoAlterarStatus.Execute(null));
        ComandoAbastecer = new Comando(() => controlador.Abastecer(1, controlador.Produto1.CapacidadeKg - controlador.Produto1.QuantidadeKg));
        controlador.StatusControlador.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(StatusControlador.Velocidade))
                Notificar(nameof(velocidadeRodando));
        };
        modeloAplicacao.CarregarShapeSolicitado += (_, _) => InformacaoShapePoligono = PlanejamentoTaxaVariada.Poligonos.FirstOrDefault();
    }

    public ModeloAplicacaoControladorFertilMotorEletrico ModeloAplicacaoControladorFertilMotorEletrico { get; }

    public DadosTrabalhoEletrico DadosTrabalho { get; }

    /// <summary>The speed limits of the tachometer (VelocidadeMaxima, VelocidadeMinima).</summary>
    public ParametrosFertil ConfiguracaoVelocidade => ModeloAplicacaoControladorFertilMotorEletrico.Simulador.Parametros;

    public AplicativoTrabalhoEletrico AplicativoTrabalho { get; }

    public OpcoesTrabalhoEletrico OpcoesTrabalho { get; }

    /// <summary>Real and theoretical dose of product 1.</summary>
    public SensoresFertilLeitura Dosagem => ModeloAplicacaoControladorFertilMotorEletrico.Sensores;

    public ICommand ComandoLigarDesligar { get; }

    /// <summary>Fills product 1's tank to its capacity.</summary>
    public ICommand ComandoAbastecer { get; }

    public bool velocidadeRodando => ModeloAplicacaoControladorFertilMotorEletrico.Simulador.StatusControlador.Velocidade.Value > 0;

    public bool gravando => ModeloAplicacaoControladorFertilMotorEletrico.Simulador.Trabalhando;

    public int ForceVistaAerea { get => forceVistaAerea; set => Definir(ref forceVistaAerea, value); }

    /// <summary>The variable-rate map's first polygon, once a map has been loaded.</summary>
    public object? InformacaoShapePoligono { get => informacaoShapePoligono; private set => Definir(ref informacaoShapePoligono, value); }

    /// <summary>Asks the controller's application for the variable-rate map.</summary>
    public Task CarregarShapeAoInicializar()
    {
        ModeloAplicacaoControladorFertilMotorEletrico.ComandoCarregarShape.Execute(null);
        return Task.CompletedTask;
    }
}

/// <summary>The variable-rate map loaded from a shapefile, shared by the dose and navigation screens.</summary>
public static class PlanejamentoTaxaVariada
{
    public static ObservableCollection<object> Poligonos { get; } = new();
}
