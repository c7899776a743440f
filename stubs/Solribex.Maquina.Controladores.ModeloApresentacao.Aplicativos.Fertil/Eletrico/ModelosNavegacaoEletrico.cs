// Stand-in for the presentation models of the electric module's frame and navigation screens: the module frame
// (clock, start, back to the controller chooser), the 2-D/3-D navigation (live work data from the controller,
// power, refill, variable rate, map) and the work map.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Mathematics.Model.GeoMapping;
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

/// <summary>The controller's clock, which moves as the controller's time does.</summary>
public sealed class StatusSistema(StatusControlador status)
{
    public RelogioHidraulico Relogio { get; } = new(status);
}

public sealed class MonitorSistema(StatusControlador status)
{
    public StatusSistema Status { get; } = new(status);
}

public class ModeloApresentacaoSeletorFertilEletricoMapas : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao;

    public ModeloApresentacaoSeletorFertilEletricoMapas(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        this.modeloAplicacao = modeloAplicacao;
        ComandoFinalizar = new Comando(() => modeloAplicacao.Ligado = false);
        Monitor = new MonitorSistema(modeloAplicacao.Simulador.StatusControlador);
    }

    public MonitorSistema Monitor { get; }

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
    private InformacaoShapePoligono? informacaoShapePoligono;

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

    public bool gravando => ModeloAplicacaoControladorFertilMotorEletrico.Simulador.Trabalhando && !PausarTrabalho;

    /// <summary>Pauses and resumes the work's recording: while paused the controller counts no worked area.</summary>
    public bool PausarTrabalho
    {
        get => ModeloAplicacaoControladorFertilMotorEletrico.Simulador.Pausado;
        set
        {
            ModeloAplicacaoControladorFertilMotorEletrico.Simulador.Pausado = value;
            Notificar();
            Notificar(nameof(gravando));
        }
    }

    public int ForceVistaAerea { get => forceVistaAerea; set => Definir(ref forceVistaAerea, value); }

    /// <summary>The variable-rate map's first polygon, once a map has been loaded.</summary>
    public InformacaoShapePoligono? InformacaoShapePoligono { get => informacaoShapePoligono; private set => Definir(ref informacaoShapePoligono, value); }

    /// <summary>Asks the controller's application for the variable-rate map.</summary>
    public Task CarregarShapeAoInicializar()
    {
        ModeloAplicacaoControladorFertilMotorEletrico.ComandoCarregarShape.Execute(null);
        return Task.CompletedTask;
    }
}

/// <summary>The variable-rate map saved from a shapefile (the planning), shared by the dose and navigation screens.</summary>
public static class PlanejamentoTaxaVariada
{
    public static ShapeMap? ShapeMap { get; private set; }

    public static ObservableCollection<InformacaoShapePoligono> Poligonos { get; } = new();

    public static void Salvar(ShapeMap mapa)
    {
        ShapeMap = mapa;
        Poligonos.Clear();
        foreach (var poligono in InformacaoShapePoligono.DeShapeMap(mapa))
            Poligonos.Add(poligono);
    }
}

/// <summary>The work map: the strips the machine applied.</summary>
public class ModeloApresentacaoMapaTrabalhoEletrico : ModeloApresentacaoBase
{
    public ModeloApresentacaoMapaTrabalhoEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletrico = modeloAplicacao;
        ColecaoDeInformacaoShapePoligono = new FaixasTrabalhadas(modeloAplicacao.Simulador);
        modeloAplicacao.CarregarShapeSolicitado += (_, _) => Notificar(nameof(ColecaoDeInformacaoShapePoligono));
    }

    public ModeloAplicacaoControladorFertilMotorEletrico ModeloAplicacaoControladorFertilMotorEletrico { get; }

    public FaixasTrabalhadas ColecaoDeInformacaoShapePoligono { get; }

    public System.Collections.IEnumerable? DispositivosTrabalhandoPorAplicacao => null;

    public override void Dispose() => ColecaoDeInformacaoShapePoligono.Dispose();
}

/// <summary>The variable-rate map screen: the planning's polygons, a legend of its doses, the dose of the polygon tapped.</summary>
public class ModeloApresentacaoDoseTaxaVariadaEletrico : ModeloApresentacaoBase
{
    private static readonly System.Drawing.Color CorMenorDose = System.Drawing.Color.FromArgb(0x2E, 0xCC, 0x40), CorMaiorDose = System.Drawing.Color.FromArgb(0xE2, 0x06, 0x13);
    private int forceVistaAerea;
    private IList<float>? valoresAreaAlterada;

    public ModeloApresentacaoDoseTaxaVariadaEletrico(Navegador navegador) : base(navegador)
    {
        VRetornarCaminho = new Comando(navegador.Voltar);
        var doses = ColecaoInformacaoShapePoligono.Select(p => p.Dose ?? 0).ToList();
        if (doses.Count == 0)
            return;
        var (menor, maior) = (doses.Min(), doses.Max());
        foreach (var grupo in doses.GroupBy(d => d).OrderBy(g => g.Key))
        {
            var t = maior > menor ? (grupo.Key - menor) / (maior - menor) : 0;
            int Canal(int a, int b) => (int)Math.Round(a + (b - a) * t);
            var cor = System.Drawing.Color.FromArgb(Canal(CorMenorDose.R, CorMaiorDose.R), Canal(CorMenorDose.G, CorMaiorDose.G), Canal(CorMenorDose.B, CorMaiorDose.B));
            VInformationList.Add(new List<object> { cor, grupo.Key, 100f * grupo.Count() / doses.Count });
        }
    }

    public List<string> VTitleList { get; } = ["", "Dose (Kg/ha)", "%"];

    public List<object> VInformationList { get; } = new();

    public IEnumerable<InformacaoShapePoligono> ColecaoInformacaoShapePoligono => PlanejamentoTaxaVariada.Poligonos;

    public int ForceVistaAerea { get => forceVistaAerea; set => Definir(ref forceVistaAerea, value); }

    public int QuantidadeMaximaGeometriasPorhKdTree => 1000;

    /// <summary>The dose values of the polygon last tapped on the map.</summary>
    public IList<float>? ValoresAreaAlterada { get => valoresAreaAlterada; set => Definir(ref valoresAreaAlterada, value); }

    public ICommand VRetornarCaminho { get; }
}

/// <summary>The theoretical dose: fixed rate (Dose 01-03) or variable rate from an imported shapefile.</summary>
public class ModeloApresentacaoConfiguracaoDoseTeoricaEletrico : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoDoseTeoricaEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletrico = modeloAplicacao;
        ComandoVisualizarMapa = new Comando(navegador.Abrir<ModeloApresentacaoDoseTaxaVariadaEletrico>);
    }

    public ModeloAplicacaoControladorFertilMotorEletrico ModeloAplicacaoControladorFertilMotorEletrico { get; }

    /// <summary>Shows the saved variable-rate map.</summary>
    public ICommand ComandoVisualizarMapa { get; }

    /// <summary>The map read from the shapefile the user imported, not yet saved.</summary>
    public ShapeMap? ShapeMap { get; set; }

    /// <summary>Restores the saved variable-rate map.</summary>
    public Task LoadSavedPlanningInfo()
    {
        ShapeMap ??= PlanejamentoTaxaVariada.ShapeMap;
        return Task.CompletedTask;
    }

    /// <summary>Saves the imported map as the planning and has the controller apply it (variable rate, its first column).</summary>
    public Task SavingShape()
    {
        PlanejamentoTaxaVariada.Salvar(ShapeMap!);
        var comando = ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual!;
        comando.TaxaVariada = true;
        comando.TaxaVariadaColunaP1 = Solribex.Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna.Coluna1;
        ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);
        return Task.CompletedTask;
    }
}
