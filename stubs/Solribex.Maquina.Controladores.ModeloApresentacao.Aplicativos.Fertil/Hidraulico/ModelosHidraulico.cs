// Stand-in for the presentation models of the hydraulic module's screens. Each reads the one simulated
// controller through the hydraulic application model (ModeloAplicacaoControladorFertilMotorHidraulico) and
// sends it what the user did: section and power toggles, doses, the simulated speed, the calibration test,
// the tank and application settings.
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Mathematics.Model.GeoMapping;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

/// <summary>A read-only view over parts of the controller: any change of those parts refreshes all its bindings.</summary>
public abstract class VistaControlador : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void Seguir(params INotifyPropertyChanged[] fontes)
    {
        foreach (var fonte in fontes)
            fonte.PropertyChanged += (_, _) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
    }
}

/// <summary>The calibration test's settings, as the controller holds them (revolutions and RPM).</summary>
public sealed class ParametrosAplicativoSpreader(CalibracaoFertil calibracao)
{
    public int? QuantidadeGirosCalibracao => calibracao.GirosAlvo;

    public float? RpmCalibracao => calibracao.RpmCalibracao;
}

/// <summary>Tank refills the controller reported since the module first opened.</summary>
public static class AbastecimentosHidraulico
{
    private static readonly ConditionalWeakTable<ControladorFertilSimulado, StrongBox<int>> PorControlador = new();

    public static int De(ControladorFertilSimulado controlador) => Contador(controlador).Value;

    public static StrongBox<int> Contador(ControladorFertilSimulado controlador) => PorControlador.GetValue(controlador, c =>
    {
        var contador = new StrongBox<int>();
        c.AlarmeResumidoAlterado += a =>
        {
            if (a.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TanqueAbastecido)
                contador.Value++;
        };
        return contador;
    });
}

public sealed class RelogioHidraulico : VistaControlador
{
    private readonly StatusControlador status;

    public RelogioHidraulico(StatusControlador status)
    {
        this.status = status;
        Seguir(status);
    }

    public DateTime DataHora => status.Horario;
}

public sealed class SistemaHidraulico
{
    public SistemaHidraulico(ModeloAplicacaoControladorFertil modelo)
    {
        Sistema = this;
        Relogio = new RelogioHidraulico(modelo.Simulador.StatusControlador);
        AbastecimentosHidraulico.Contador(modelo.Simulador);
    }

    public SistemaHidraulico Sistema { get; }

    public RelogioHidraulico Relogio { get; }
}

public class ModeloApresentacaoHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao;

    public ModeloApresentacaoHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
        => this.modeloAplicacao = modeloAplicacao;

    /// <summary>Connects the controller again, after its sections or implement changed.</summary>
    public void ReiniciarControlador() => modeloAplicacao.InicializarControlador();
}

// ---- 2-D navigation ----

public sealed class ConfiguracaoNavegacaoHidraulico : VistaControlador
{
    private readonly ModeloAplicacaoControladorFertil modelo;

    public ConfiguracaoNavegacaoHidraulico(ModeloAplicacaoControladorFertil modelo)
    {
        this.modelo = modelo;
        Seguir(modelo.Produto, modelo.Simulador.Parametros);
    }

    public float DoseUm => modelo.Produto.Dose1;

    public float DoseDois => modelo.Produto.Dose2;

    public float DoseTres => modelo.Produto.Dose3;

    public float VelocidadeMaxima => modelo.Parametros?.VelocidadeMaxima ?? 0;

    public float VelocidadeMinima => modelo.Parametros?.VelocidadeMinima ?? 0;
}

public sealed class LeituraNavegacaoHidraulico : VistaControlador
{
    private readonly ModeloAplicacaoControladorFertil modelo;

    public LeituraNavegacaoHidraulico(ModeloAplicacaoControladorFertil modelo)
    {
        this.modelo = modelo;
        Seguir(modelo.Sensores, modelo.Produto);
    }

    public float Rpm => modelo.Sensores.RpmRealUm;

    public float DoseReal => modelo.Sensores.DoseReal;

    public float DoseTeorica => modelo.Sensores.DoseTeorica;

    public float NivelTanque => modelo.Produto.PercentualTanque;
}

public sealed class TrabalhoNavegacaoHidraulico : VistaControlador
{
    private readonly IndicadoresTrabalho indicadores;

    public TrabalhoNavegacaoHidraulico(IndicadoresTrabalho indicadores)
    {
        this.indicadores = indicadores;
        Seguir(indicadores);
    }

    /// <summary>Hectares covered.</summary>
    public float AreaPercorrida => indicadores.AreaPercorrida.Value;

    public Second TempoTrabalhado => indicadores.TempoTrabalhado;

    public float Rendimento => indicadores.Rendimento;
}

/// <summary>Where the controller says the machine is (<c>Posicionamento.Gps</c>): speed, heading and position.</summary>
public sealed class PosicionamentoHidraulico : VistaControlador
{
    private readonly StatusControlador status;

    public PosicionamentoHidraulico(StatusControlador status)
    {
        this.status = status;
        Seguir(status, status.Posicao);
    }

    public PosicionamentoHidraulico Gps => this;

    public KilometrePerHour? Velocidade => status.Velocidade;

    /// <summary>Heading in degrees, 0 = north.</summary>
    public double Direcao => status.Heading;

    public PontoGeo Posicao => new(status.Posicao.Longitude, status.Posicao.Latitude);
}

/// <summary>The devices the map shows beside the worked area; the map stand-in draws none of them.</summary>
public sealed class ModeloMapaHidraulico
{
    public ModeloMapaHidraulico Aplicacao => this;

    public ModeloMapaHidraulico Controladores => this;

    public ModeloMapaHidraulico Dispositivos => this;

    public System.Collections.IEnumerable? DispositivosTrabalhandoPorAplicacao => null;

    public System.Collections.IEnumerable Implementos { get; } = Array.Empty<object>();

    public object? Selecionado => null;

    public System.Collections.IEnumerable Veiculos { get; } = Array.Empty<object>();
}

/// <summary>What the 2-D navigation's layout binds under <c>ModeloAplicacao</c>.</summary>
public sealed class ModeloAplicacaoNavegacaoHidraulico : VistaControlador
{
    public ModeloAplicacaoNavegacaoHidraulico(ModeloAplicacaoControladorFertilMotorHidraulico modelo)
    {
        Modelo = modelo;
        Configuracao = new ConfiguracaoNavegacaoHidraulico(modelo);
        Controlador = new LeituraNavegacaoHidraulico(modelo);
        Trabalho = new TrabalhoNavegacaoHidraulico(modelo.InformacoesTrabalho);
        Posicionamento = new PosicionamentoHidraulico(modelo.Simulador.StatusControlador);
        ColecaoDeInformacaoShapePoligono = new FaixasTrabalhadas(modelo.Simulador);
        Seguir(modelo.Simulador, modelo.Simulador.StatusControlador, modelo.Produto);
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico Modelo { get; }

    public ConfiguracaoNavegacaoHidraulico Configuracao { get; }

    public LeituraNavegacaoHidraulico Controlador { get; }

    public TrabalhoNavegacaoHidraulico Trabalho { get; }

    public float NivelTanque => Controlador.NivelTanque;

    public ICommand ComandoCorteAutomatico => Modelo.ComandoAlterarCorteSecao;

    /// <summary>The controller's automatic section cut is on.</summary>
    public bool CorteAutomatico => Modelo.Simulador.StatusControlador.CorteSecao;

    public bool Ligado => Modelo.Ligado;

    public System.Collections.ObjectModel.ObservableCollection<ConfiguracaoSecao> Secoes => Modelo.Simulador.Secoes;

    public PosicionamentoHidraulico Posicionamento { get; }

    /// <summary>The worked area.</summary>
    public FaixasTrabalhadas ColecaoDeInformacaoShapePoligono { get; }

    /// <summary>Guidance lines and marks: the controller has none.</summary>
    public IEnumerable<InformacaoShapeLinha> ColecaoDeInformacaoShapeLinha { get; } = [];

    public IEnumerable<InformacaoShapePonto> ColecaoDeInformacaoShapePonto { get; } = [];

    /// <summary>The lines under the machine follow it while it works.</summary>
    public bool AtualizarLinhasVeiculoSelecionado => Modelo.Simulador.Trabalhando;
}

public class ModeloApresentacaoNavegacaoHidraulico : ModeloApresentacaoBase
{
    private bool perspectiveMode;
    private bool navigationMode = true;

    public ModeloApresentacaoNavegacaoHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorHidraulico = modeloAplicacao;
        ModeloAplicacao = new ModeloAplicacaoNavegacaoHidraulico(modeloAplicacao);
        ComandoInicializar = new Comando(modeloAplicacao.InicializarControlador);
        ComandoSair = new Comando(navegador.Voltar);
        ComandoLigar = new Comando(() => modeloAplicacao.Ligado = !modeloAplicacao.Ligado);
        ComandoSelecionarDose = new Comando(p => modeloAplicacao.SelecionarDose(Convert.ToInt32(p, CultureInfo.InvariantCulture)));
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico { get; }

    public ModeloAplicacaoNavegacaoHidraulico ModeloAplicacao { get; }

    public ModeloMapaHidraulico ModeloMapa { get; } = new();

    public ICommand? ComandoInicializar { get; }

    /// <summary>Leaves the navigation, back to where the module was opened from.</summary>
    public ICommand ComandoSair { get; }

    public ICommand ComandoLigar { get; }

    /// <summary>Parameter: the preset dose, 1 to 3.</summary>
    public ICommand ComandoSelecionarDose { get; }

    public bool PerspectiveMode => perspectiveMode;

    public bool NavigationMode => navigationMode;

    public bool ModoPerspectiva => perspectiveMode;

    public bool ModoNavegacao => navigationMode;

    public void SetPerspectiveMode(bool valor)
    {
        if (Definir(ref perspectiveMode, valor, nameof(PerspectiveMode)))
            Notificar(nameof(ModoPerspectiva));
    }

    public void SetNavigationMode(bool valor)
    {
        if (Definir(ref navigationMode, valor, nameof(NavigationMode)))
            Notificar(nameof(ModoNavegacao));
    }
}

// ---- work panel ----

public class ModeloApresentacaoQuantidadeDeProdutoHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
    : ModeloApresentacaoBase(navegador)
{
    public double ProgressBarValue => modeloAplicacao.PercentualTanque;
}

public class ModeloApresentacaoVelocidadeSimuladaHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modelo;
    private float velocidadeSimulada;

    public ModeloApresentacaoVelocidadeSimuladaHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        modelo = modeloAplicacao;
        ModeloApresentacaoQuantidadeDeProdutoHidraulico = new ModeloApresentacaoQuantidadeDeProdutoHidraulico(navegador, modeloAplicacao);
        ComandoSelecionarDose = new Comando(SelecionarDose);
        ComandoLigarDesligar = new Comando(() => modelo.Ligado = !modelo.Ligado);
        ComandoVelocidadeSimulada = new Comando(p =>
        {
            modelo.DefinirVelocidadeSimulada(Convert.ToSingle(p, CultureInfo.InvariantCulture));
            VelocidadeSimulada = modelo.ComandoFertilVelocidadeSimulada.VelocidadeSimulada ?? 0;
        });
        modelo.Sensores.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(SensoresFertilLeitura.DoseTeorica))
                Notificar(nameof(DoseTeorica));
        };
        modelo.Valores.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(CalibracaoFertil.PesoTotalCalibracao))
                Notificar(nameof(PesoCalibracao));
        };
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico? ModeloAplicacaoControladorFertilMotorHidraulico => modelo;

    public ModeloApresentacaoQuantidadeDeProdutoHidraulico ModeloApresentacaoQuantidadeDeProdutoHidraulico { get; }

    public float VelocidadeSimulada { get => velocidadeSimulada; set => Definir(ref velocidadeSimulada, value); }

    public float DoseTeorica => modelo.Sensores.DoseTeorica;

    /// <summary>The weight collected in the last calibration (kg).</summary>
    public float PesoCalibracao => modelo.Valores.PesoTotalCalibracao ?? 0;

    /// <summary>Parameter: the preset dose's value (kg/ha); the preset holding it becomes the commanded dose.</summary>
    public ICommand ComandoSelecionarDose { get; }

    public ICommand ComandoLigarDesligar { get; }

    /// <summary>Parameter: the new simulated speed (km/h); the controller never goes below 0.</summary>
    public ICommand ComandoVelocidadeSimulada { get; }

    public void InitializarParametrosAplicativoSpreader()
        => VelocidadeSimulada = modelo.ComandoFertilVelocidadeSimulada.VelocidadeSimulada ?? 0;

    private void SelecionarDose(object? dose)
    {
        var valor = Convert.ToSingle(dose, CultureInfo.InvariantCulture);
        for (var n = 1; n <= 3; n++)
            if (modelo.Produto.Dose(n) == valor)
            {
                modelo.SelecionarDose(n);
                return;
            }
    }
}

// ---- calibration test ----

public class ModeloApresentacaoTesteCalibracaoHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modelo;
    private bool testeInicializado;
    private float pesoTotalColetadoCompleto;
    private string pesoTotalColetado = "";

    public ModeloApresentacaoTesteCalibracaoHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        modelo = modeloAplicacao;
        ModeloApresentacaoConfiguracaoDoAplicativoHidraulico = new ModeloApresentacaoConfiguracaoDoAplicativoHidraulico(navegador, modeloAplicacao);
        ComandoIniciarTesteFertilPeso = new Comando(() =>
        {
            if (RpmAcimaDoMinimo)
                modelo.Simulador.IniciarCalibracao(ParametrosAplicativoSpreader.RpmCalibracao ?? 0, ParametrosAplicativoSpreader.QuantidadeGirosCalibracao ?? 0);
        });
        ComandoPararTesteFertilPeso = new Comando(modelo.Simulador.PararCalibracao);
        ComandoSalvarNovaCalibracao = new Comando(() =>
        {
            modelo.Simulador.FinalizarCalibracao(float.Parse(PesoTotalColetado, CultureInfo.CurrentCulture));
            ShowPopupSalvar?.Execute(null);
        });
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico => modelo;

    public ModeloApresentacaoConfiguracaoDoAplicativoHidraulico ModeloApresentacaoConfiguracaoDoAplicativoHidraulico { get; }

    public ParametrosAplicativoSpreader ParametrosAplicativoSpreader => new(modelo.Valores);

    /// <summary>The test runs only at a calibration RPM above the motor's minimum.</summary>
    public bool RpmAcimaDoMinimo => ParametrosAplicativoSpreader.RpmCalibracao > (modelo.Parametros?.RpmLimiteMinimoP1 ?? 0);

    public bool TesteInicializado { get => testeInicializado; set => Definir(ref testeInicializado, value); }

    /// <summary>Sum of the weights collected in the tests so far (kg).</summary>
    public float PesoTotalColetadoCompleto { get => pesoTotalColetadoCompleto; set => Definir(ref pesoTotalColetadoCompleto, value); }

    /// <summary>The average weight to calibrate with, as typed (current culture).</summary>
    public string PesoTotalColetado { get => pesoTotalColetado; set => Definir(ref pesoTotalColetado, value); }

    public ICommand ComandoIniciarTesteFertilPeso { get; }

    public ICommand ComandoPararTesteFertilPeso { get; }

    /// <summary>Makes <see cref="PesoTotalColetado"/> the controller's new calibration.</summary>
    public ICommand ComandoSalvarNovaCalibracao { get; }

    /// <summary>Raised when the motor has turned the test's revolutions.</summary>
    public event EventHandler? EventCalibracaoFinalizou
    {
        add => modelo.Simulador.CalibracaoFinalizada += value;
        remove => modelo.Simulador.CalibracaoFinalizada -= value;
    }

    public void InitializarParametrosAplicativoSpreader() => Notificar(nameof(ParametrosAplicativoSpreader));
}

// ---- report, GPS, system ----

public sealed class ResumoTrabalhoHidraulico : VistaControlador
{
    private readonly IndicadoresTrabalho indicadores;

    public ResumoTrabalhoHidraulico(IndicadoresTrabalho indicadores)
    {
        this.indicadores = indicadores;
        Seguir(indicadores);
    }

    public DateTime HorasTrabalhadas => DateTime.MinValue.AddSeconds(indicadores.TempoProdutivo.Value);

    public DateTime TempoTranslado => DateTime.MinValue.AddSeconds(indicadores.Translado.Value);

    public DateTime TempoParado => DateTime.MinValue.AddSeconds(indicadores.TempoParado.Value);

    public float Rendimento => indicadores.Rendimento;
}

public sealed class TrabalhoHidraulico(IndicadoresTrabalho indicadores)
{
    public ResumoTrabalhoHidraulico Resumo { get; } = new(indicadores);
}

public class ModeloApresentacaoRelatorioHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modelo;

    public ModeloApresentacaoRelatorioHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        modelo = modeloAplicacao;
        Trabalho = new TrabalhoHidraulico(modelo.Indicadores);
        AbastecimentosHidraulico.Contador(modelo.Simulador);
        modelo.Indicadores.PropertyChanged += (_, _) => Notificar(string.Empty);
        modelo.ShowPopupAlarmeResumido += _ => Notificar(nameof(QuantidadeAbastecimento));
    }

    public TrabalhoHidraulico Trabalho { get; }

    public string PorcentagemTrabalhado => Porcentagem(modelo.Indicadores.TempoProdutivo);

    public string PorcentagemParado => Porcentagem(modelo.Indicadores.TempoParado);

    public string AreaAplicada => modelo.Indicadores.AreaTrabalhada.Value.ToString("F2", CultureInfo.CurrentCulture);

    public string QuantidadeAbastecimento => AbastecimentosHidraulico.De(modelo.Simulador).ToString(CultureInfo.CurrentCulture);

    private string Porcentagem(Second parte)
    {
        var i = modelo.Indicadores;
        var total = i.TempoProdutivo.Value + i.Translado.Value + i.TempoParado.Value;
        return (total > 0 ? parte.Value / total * 100 : 0).ToString("F0", CultureInfo.CurrentCulture) + "%";
    }
}

public sealed class GpsHidraulico : VistaControlador
{
    private readonly StatusControlador status;

    public GpsHidraulico(StatusControlador status)
    {
        this.status = status;
        Seguir(status);
    }

    public int Satelites => status.NumSatelites;

    public PosicaoGps Posicao => status.Posicao;

    public float Hdop => status.PDop;

    public int Qualidade => status.Qualidade;

    public float Velocidade => status.Velocidade.Value;

    public float Heading => status.Heading;

    public float Altitude => status.Altitude;
}

public sealed class ControladorGpsHidraulico(StatusControlador status)
{
    public GpsHidraulico Gps { get; } = new(status);
}

public sealed class AplicativoGpsHidraulico(StatusControlador status)
{
    public ControladorGpsHidraulico Controlador { get; } = new(status);
}

public class ModeloApresentacaoInformacoesGpsHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
    : ModeloApresentacaoBase(navegador)
{
    public AplicativoGpsHidraulico Aplicativo { get; } = new(modeloAplicacao.Simulador.StatusControlador);
}

public class ModeloApresentacaoInformacaoDoSistemaHidraulico(Navegador navegador) : ModeloApresentacaoBase(navegador)
{
    public string NumeroSerie => Environment.MachineName;

    public string VersaoSoftware => typeof(ControladorFertilSimulado).Assembly.GetName().Version?.ToString() ?? "";
}

// ---- reservoir and application settings ----

public sealed class TanqueEdicao
{
    public float CapacidadeKg { get; set; }
}

public sealed class ConfiguracaoTanqueEdicao
{
    public TanqueEdicao Tanque { get; } = new();
}

public class ModeloApresentacaoConfiguracaoDoReservatorioHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modelo;
    private float nivelAlarme;

    public ModeloApresentacaoConfiguracaoDoReservatorioHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        modelo = modeloAplicacao;
        SalvarCommand = new Comando(() => modelo.Simulador.ConfigurarTanque(1, Configuracao.Tanque.CapacidadeKg, NivelAlarme));
        AtualizarNivelAlarme();
    }

    public ConfiguracaoTanqueEdicao Configuracao { get; } = new();

    /// <summary>The level (kg) below which the tank alarm is raised.</summary>
    public float NivelAlarme { get => nivelAlarme; set => Definir(ref nivelAlarme, value); }

    /// <summary>Sends the capacity and the alarm level to the controller.</summary>
    public ICommand SalvarCommand { get; }

    public void AtualizarNivelAlarme()
    {
        Configuracao.Tanque.CapacidadeKg = modelo.Produto.CapacidadeKg;
        Notificar(nameof(Configuracao));
        NivelAlarme = modelo.Produto.NivelAlarmeKg;
    }
}

public class ModeloApresentacaoConfiguracaoDoAplicativoHidraulico : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modelo;
    private string quantidadeGirosTeste = "";
    private float rpmTesteMotor, larguraTrabalho, velocidadeTeoricaTrabalho;

    public ModeloApresentacaoConfiguracaoDoAplicativoHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        modelo = modeloAplicacao;
        SalvarCommand = new Comando(Salvar);
        UpdateParametrosAplicativo();
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico => modelo;

    /// <summary>Revolutions the motor turns in a calibration test.</summary>
    public string QuantidadeGirosTeste { get => quantidadeGirosTeste; set => Definir(ref quantidadeGirosTeste, value); }

    /// <summary>The motor's RPM in a calibration test.</summary>
    public float RPMTesteMotor { get => rpmTesteMotor; set => Definir(ref rpmTesteMotor, value); }

    /// <summary>Working width: the sections' widths added up (m).</summary>
    public float LarguraTrabalho { get => larguraTrabalho; private set => Definir(ref larguraTrabalho, value); }

    public float VelocidadeTeoricaTrabalho { get => velocidadeTeoricaTrabalho; set => Definir(ref velocidadeTeoricaTrabalho, value); }

    public int QuantidadeSessao { get; set; }

    public ICommand SalvarCommand { get; }

    public void UpdateParametrosAplicativo()
    {
        QuantidadeGirosTeste = modelo.Valores.GirosAlvo.ToString(CultureInfo.CurrentCulture);
        RPMTesteMotor = modelo.Valores.RpmCalibracao;
        VelocidadeTeoricaTrabalho = modelo.ComandoFertilVelocidadeSimulada.VelocidadeSimulada ?? 0;
        LarguraTrabalho = modelo.Simulador.LarguraTotal;
    }

    private void Salvar()
    {
        modelo.Valores.GirosAlvo = int.Parse(QuantidadeGirosTeste, CultureInfo.CurrentCulture);
        modelo.Valores.RpmCalibracao = RPMTesteMotor;
        modelo.DefinirVelocidadeSimulada(VelocidadeTeoricaTrabalho);
    }
}

// ---- screens with nothing bound ----

public class ModeloApresentacaoTabelaDeDosesHidraulico(Navegador navegador) : ModeloApresentacaoBase(navegador);

public class ModeloApresentacaoConfiguracaoTesteRPMMaximoHidraulico(Navegador navegador) : ModeloApresentacaoBase(navegador);

public class ModeloApresentacaoConfiguracaoInformacaoDoSistemaHidraulico(Navegador navegador) : ModeloApresentacaoBase(navegador);
