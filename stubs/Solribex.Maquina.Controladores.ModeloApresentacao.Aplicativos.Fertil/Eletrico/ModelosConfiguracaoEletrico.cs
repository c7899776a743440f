// Stand-in for the presentation models of the electric module's configuration and operation screens: dose
// table, maximum-RPM test, GPS information, alarm list with paging, tank, and the positional navigation.
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

/// <summary>A row of the dose table: the preset's name and its dose (kg/ha).</summary>
public sealed record LinhaTabelaDeDoses(string Nome, float Dose);

public class ModeloApresentacaoTabelaDeDosesEletrico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao;

    public ModeloApresentacaoTabelaDeDosesEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador) => this.modeloAplicacao = modeloAplicacao;

    public ObservableCollection<LinhaTabelaDeDoses> Doses { get; } = new();

    /// <summary>Reads the controller's three preset doses of product 1.</summary>
    public void GetParameters() => TabelaDeDoses.Ler(Doses, modeloAplicacao.Simulador.Produto1);
}

public static class TabelaDeDoses
{
    public static void Ler(ObservableCollection<LinhaTabelaDeDoses> doses, ProdutoFertil produto)
    {
        doses.Clear();
        for (var n = 1; n <= 3; n++)
            doses.Add(new LinhaTabelaDeDoses($"Dose 0{n}", produto.Dose(n)));
    }
}

/// <summary>The motors the maximum-RPM test can drive, and the one picked.</summary>
public sealed class ModuloEletricoMotores : Reflexo
{
    private MotorFertil? motorSelecionado;

    public ModuloEletricoMotores(MotorFertil motor)
    {
        Motores.Add(motor);
        motorSelecionado = motor;
    }

    public ObservableCollection<MotorFertil> Motores { get; } = new();

    public MotorFertil? MotorSelecionado
    {
        get => motorSelecionado;
        set => motorSelecionado = value;
    }
}

public class ModeloApresentacaoTesteRPMMaximoEletrico : ModeloApresentacaoBase
{
    private bool podePararTeste;

    public ModeloApresentacaoTesteRPMMaximoEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        var controlador = modeloAplicacao.Simulador;
        ModuloEletrico = new ModuloEletricoMotores(controlador.Motor);
        TesteRpm = modeloAplicacao.TesteRpm;
        ComandoIniciarTesteFertilTestRpm = new Comando(() =>
        {
            if (ModuloEletrico.MotorSelecionado == null)
                return;
            controlador.IniciarTesteRpm();
            PodePararTeste = true;
        });
        ComandoPararTesteFertilTestRpm = new Comando(() =>
        {
            controlador.PararTesteRpm();
            PodePararTeste = false;
        });
    }

    public ModuloEletricoMotores ModuloEletrico { get; }

    /// <summary>The test's result (<c>Resultado.RpmMaximo</c>): the highest RPM the motor reached.</summary>
    public TesteRpmFertil TesteRpm { get; }

    public bool PodePararTeste { get => podePararTeste; private set => Definir(ref podePararTeste, value); }

    public ICommand ComandoIniciarTesteFertilTestRpm { get; }

    public ICommand ComandoPararTesteFertilTestRpm { get; }
}

/// <summary>The GPS reading as the electric GPS screen reads it (DataHora, Posicao.Latitude, Hdop, Satelites, ...).</summary>
public sealed class LeituraGpsEletrico : Reflexo
{
    private readonly StatusControlador status;

    public LeituraGpsEletrico(StatusControlador status)
    {
        this.status = status;
        Seguir(status, (nameof(StatusControlador.Horario), nameof(DataHora)), (nameof(StatusControlador.PDop), nameof(Hdop)),
            (nameof(StatusControlador.Qualidade), nameof(Qualidade)), (nameof(StatusControlador.Velocidade), nameof(Velocidade)),
            (nameof(StatusControlador.Heading), nameof(Heading)), (nameof(StatusControlador.Altitude), nameof(Altitude)),
            (nameof(StatusControlador.NumSatelites), nameof(Satelites)));
    }

    public DateTime DataHora => status.Horario;

    public PosicaoGps Posicao => status.Posicao;

    public float Hdop => status.PDop;

    public int Qualidade => status.Qualidade;

    public KilometrePerHour Velocidade => status.Velocidade;

    public float Heading => status.Heading;

    public float Altitude => status.Altitude;

    public int Satelites => status.NumSatelites;
}

public sealed class ModuloEletricoGps
{
    public ModuloEletricoGps(StatusControlador status) => Gps = new LeituraGpsEletrico(status);

    public LeituraGpsEletrico Gps { get; }
}

public sealed class AplicacaoGpsEletrico
{
    public AplicacaoGpsEletrico(StatusControlador status) => ModuloEletrico = new ModuloEletricoGps(status);

    public ModuloEletricoGps ModuloEletrico { get; }
}

public class ModeloApresentacaoInformacoesGpsEletrico : ModeloApresentacaoBase
{
    public ModeloApresentacaoInformacoesGpsEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador) => ModeloAplicacao = new AplicacaoGpsEletrico(modeloAplicacao.Simulador.StatusControlador);

    public AplicacaoGpsEletrico ModeloAplicacao { get; }
}

/// <summary>One row of the alarm list.</summary>
public class TratarAlarme
{
    public string Data { get; set; } = "";

    public string Hora { get; set; } = "";

    public string Nome { get; set; } = "";

    public bool Prioridade { get; set; }
}

public class ModeloApresentacaoListaDeAlarmes : ModeloApresentacaoBase
{
    /// <summary>As many rows as the list's layout shows under its header (410 px: a 70 px header and 82 px rows).</summary>
    public const int ItensPorPagina = 4;
    private readonly ObservableCollection<BibliotecaAlarme>? alarmes;
    private int currentPage = 1;
    private int totalPages = 1;

    /// <summary>For the designer, which fills <see cref="PagedItems"/> itself.</summary>
    public ModeloApresentacaoListaDeAlarmes() : this(new Navegador(), null)
    {
    }

    public ModeloApresentacaoListaDeAlarmes(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico? modeloAplicacao)
        : base(navegador)
    {
        alarmes = modeloAplicacao?.ListBibliotecaAlarme;
        FirstPageCommand = new Comando(() => IrParaPagina(1));
        PreviousPageCommand = new Comando(() => IrParaPagina(CurrentPage - 1));
        NextPageCommand = new Comando(() => IrParaPagina(CurrentPage + 1));
        LastPageCommand = new Comando(() => IrParaPagina(TotalPages));
    }

    public ObservableCollection<TratarAlarme> PagedItems { get; } = new();

    public int CurrentPage { get => currentPage; private set => Definir(ref currentPage, value); }

    public int TotalPages { get => totalPages; private set => Definir(ref totalPages, value); }

    public ICommand FirstPageCommand { get; }

    public ICommand PreviousPageCommand { get; }

    public ICommand NextPageCommand { get; }

    public ICommand LastPageCommand { get; }

    /// <summary>Reads the controller's alarms, newest first, and shows the first page.</summary>
    public void LoadPagedItems() => IrParaPagina(1);

    private void IrParaPagina(int pagina)
    {
        if (alarmes == null)
            return;
        TotalPages = Math.Max(1, (alarmes.Count + ItensPorPagina - 1) / ItensPorPagina);
        CurrentPage = Math.Clamp(pagina, 1, TotalPages);
        PagedItems.Clear();
        foreach (var alarme in alarmes.Reverse().Skip((CurrentPage - 1) * ItensPorPagina).Take(ItensPorPagina))
            PagedItems.Add(new TratarAlarme
            {
                Data = alarme.DataHora.ToString("dd/MM/yyyy"),
                Hora = alarme.DataHora.ToString("HH:mm:ss"),
                Nome = alarme.TipoAlarme,
                Prioridade = alarme.Critico
            });
    }
}

public class ModeloApresentacaoOperacaoEletrico : ModeloApresentacaoBase
{
    private readonly ProdutoFertil produto;

    public ModeloApresentacaoOperacaoEletrico(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacao)
        : base(navegador)
    {
        var controlador = modeloAplicacao.Simulador;
        produto = controlador.Produto1;
        produto.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(ProdutoFertil.QuantidadeKg))
                Notificar(nameof(NivelTanqueEncheKg));
        };
        AbastecerTanqueCommand = new Comando(() => controlador.Abastecer(produto.Numero, produto.CapacidadeKg - produto.QuantidadeKg));
    }

    /// <summary>Product 1 in its tank, kg.</summary>
    public string NivelTanqueEncheKg => produto.QuantidadeKg.ToString("F0");

    /// <summary>Fills the tank to its capacity.</summary>
    public ICommand AbastecerTanqueCommand { get; }
}

public class ModeloApresentacaoNavegacaoPosicional : ModeloApresentacaoBase
{
    private bool perspectiveMode;
    private bool navigationMode;

    public ModeloApresentacaoNavegacaoPosicional(Navegador navegador, ModeloAplicacaoControladorFertilMotorPosicional modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorPosicional = modeloAplicacao;
        ComandoInicializar = new Comando(modeloAplicacao.InicializarControlador);
        ComandoSair = new Comando(navegador.Voltar);
    }

    public ModeloAplicacaoControladorFertilMotorPosicional ModeloAplicacaoControladorFertilMotorPosicional { get; }

    public ICommand? ComandoInicializar { get; }

    public ICommand ComandoSair { get; }

    public bool PerspectiveMode => perspectiveMode;

    public bool NavigationMode => navigationMode;

    public void SetPerspectiveMode(bool valor) => Definir(ref perspectiveMode, valor, nameof(PerspectiveMode));

    public void SetNavigationMode(bool valor) => Definir(ref navigationMode, valor, nameof(NavigationMode));
}
