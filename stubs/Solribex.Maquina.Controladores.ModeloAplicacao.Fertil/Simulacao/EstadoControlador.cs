// Stand-in for the fertilizer controller (a device): the pieces of state it reports - products and tanks,
// motor, GPS status, sensor readings, parameters, the current command, work indicators and the two tests.
using System.Collections.ObjectModel;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

/// <summary>A product: its three preset doses (kg/ha), its tank (kg) and its metering factor.</summary>
public sealed class ProdutoFertil : Notificador
{
    private string nome;
    private float dose1 = 100, dose2 = 150, dose3 = 200;
    private float capacidadeKg = 1000, quantidadeKg = 1000, nivelAlarmeKg = 100, aplicadoKg;
    private float kgPorGiro = 0.5f;
    private int pulsosPorGiro = 60;

    public ProdutoFertil(int numero)
    {
        Numero = numero;
        nome = $"Produto {numero}";
    }

    public int Numero { get; }

    public string Nome { get => nome; set => Definir(ref nome, value); }

    public float Dose1 { get => dose1; set => Definir(ref dose1, value); }

    public float Dose2 { get => dose2; set => Definir(ref dose2, value); }

    public float Dose3 { get => dose3; set => Definir(ref dose3, value); }

    public float CapacidadeKg { get => capacidadeKg; set => Definir(ref capacidadeKg, value, nameof(PercentualTanque)); }

    public float QuantidadeKg { get => quantidadeKg; set => Definir(ref quantidadeKg, value, nameof(PercentualTanque)); }

    public float NivelAlarmeKg { get => nivelAlarmeKg; set => Definir(ref nivelAlarmeKg, value); }

    public float AplicadoKg { get => aplicadoKg; set => Definir(ref aplicadoKg, value); }

    /// <summary>Calibration factor: kilograms the motor delivers per revolution.</summary>
    public float KgPorGiro { get => kgPorGiro; set => Definir(ref kgPorGiro, value); }

    public int PulsosPorGiro { get => pulsosPorGiro; set => Definir(ref pulsosPorGiro, value); }

    public float PercentualTanque => CapacidadeKg > 0 ? QuantidadeKg / CapacidadeKg * 100 : 0;

    public float Dose(int n) => n switch { 1 => Dose1, 2 => Dose2, _ => Dose3 };
}

/// <summary>The metering motor: the RPM asked of it, the RPM it turns at, and the revolutions/pulses counted.</summary>
public sealed class MotorFertil : Notificador
{
    private float rpmComandado, rpmReal;
    private double giros;
    private long pulsos;
    private bool travado;

    public string Nome { get; init; } = "Motor 1";

    /// <summary>A list that shows the motor with no template reads its name.</summary>
    public override string ToString() => Nome;

    /// <summary>The highest RPM this motor can turn at.</summary>
    public float RpmMaximoMotor { get; set; } = 200;

    /// <summary>How fast the RPM follows the command, in RPM per second.</summary>
    public float AceleracaoRpmPorSegundo { get; set; } = 100;

    public float RpmComandado { get => rpmComandado; set => Definir(ref rpmComandado, value); }

    public float RpmReal { get => rpmReal; set => Definir(ref rpmReal, value); }

    public double Giros { get => giros; set => Definir(ref giros, value); }

    public long Pulsos { get => pulsos; set => Definir(ref pulsos, value); }

    /// <summary>A jammed motor (set to simulate a fault) does not turn whatever it is asked.</summary>
    public bool Travado { get => travado; set => Definir(ref travado, value); }

    /// <summary>The speed loop's PID gains and the PWM (%) the motor starts at, as the maintenance screen set them.</summary>
    public float Proporcional { get; set; } = 1;

    public float Integral { get; set; } = 0.1f;

    public float Derivativa { get; set; }

    public float PotenciaInicialPwm { get; set; } = 20;
}

public sealed class PosicaoGps : Notificador
{
    private double latitude, longitude;

    public double Latitude { get => latitude; set => Definir(ref latitude, value, nameof(LatitudeArcMeasurement)); }

    public double Longitude { get => longitude; set => Definir(ref longitude, value, nameof(LongitudeArcMeasurement)); }

    public double LatitudeArcMeasurement => Latitude;

    public double LongitudeArcMeasurement => Longitude;
}

/// <summary>The controller's status: on/off, automatic section cut, speed and the GPS reading.</summary>
public sealed class StatusControlador : Notificador
{
    private bool status, corteSecao, sinalGps = true;
    private KilometrePerHour velocidade;
    private float pDop = 0.9f, heading, altitude = 550;
    private int qualidade = 1, numSatelites = 12;
    private DateTime horario = DateTime.Now;

    public bool Status { get => status; set => Definir(ref status, value); }

    public bool CorteSecao { get => corteSecao; set => Definir(ref corteSecao, value); }

    /// <summary>Ground speed.</summary>
    public KilometrePerHour Velocidade { get => velocidade; set => Definir(ref velocidade, value); }

    public DateTime Horario { get => horario; set => Definir(ref horario, value); }

    public PosicaoGps Posicao { get; } = new() { Latitude = -23.55, Longitude = -47.45 };

    public bool SinalGps { get => sinalGps; set => Definir(ref sinalGps, value); }

    public float PDop { get => pDop; set => Definir(ref pDop, value); }

    public int Qualidade { get => qualidade; set => Definir(ref qualidade, value); }

    /// <summary>Heading in degrees, 0 = north.</summary>
    public float Heading { get => heading; set => Definir(ref heading, value); }

    public float Altitude { get => altitude; set => Definir(ref altitude, value); }

    public int NumSatelites { get => numSatelites; set => Definir(ref numSatelites, value); }
}

/// <summary>Live readings of product 1's metering.</summary>
public sealed class SensoresFertilLeitura : Notificador
{
    private KilometrePerHour velocidade;
    private float rpmRealUm, doseRealUm, doseTeoricaUm;
    private float? velocidadeSimulada = 0;

    public KilometrePerHour Velocidade { get => velocidade; set => Definir(ref velocidade, value); }

    /// <summary>The speed the simulation drives at, in km/h.</summary>
    public float? VelocidadeSimulada { get => velocidadeSimulada; set => Definir(ref velocidadeSimulada, value); }

    public float RpmRealUm { get => rpmRealUm; set => Definir(ref rpmRealUm, value); }

    public float DoseRealUm { get => doseRealUm; set => Definir(ref doseRealUm, value, nameof(DoseReal)); }

    public float DoseTeoricaUm { get => doseTeoricaUm; set => Definir(ref doseTeoricaUm, value, nameof(DoseTeorica)); }

    public float DoseReal => DoseRealUm;

    public float DoseTeorica => DoseTeoricaUm;
}

/// <summary>The application parameters: product 1's doses and name, speed and RPM limits, metering factor.</summary>
public sealed class ParametrosFertil : Notificador
{
    private float? dose1, dose2, dose3, velocidadeMaxima = 20, velocidadeMinima = 2, rpmLimiteMaximoP1 = 150, rpmLimiteMinimoP1 = 5, kgPorGiroP1;
    private int? pulsosPorGiroP1;
    private string nomeProdutoP1 = "";

    public float? Dose1 { get => dose1; set => Definir(ref dose1, value); }

    public float? Dose2 { get => dose2; set => Definir(ref dose2, value); }

    public float? Dose3 { get => dose3; set => Definir(ref dose3, value); }

    public string NomeProdutoP1 { get => nomeProdutoP1; set => Definir(ref nomeProdutoP1, value); }

    public float? VelocidadeMaxima { get => velocidadeMaxima; set => Definir(ref velocidadeMaxima, value); }

    public float? VelocidadeMinima { get => velocidadeMinima; set => Definir(ref velocidadeMinima, value); }

    public float? RpmLimiteMaximoP1 { get => rpmLimiteMaximoP1; set => Definir(ref rpmLimiteMaximoP1, value); }

    public float? RpmLimiteMinimoP1 { get => rpmLimiteMinimoP1; set => Definir(ref rpmLimiteMinimoP1, value); }

    public float? KgPorGiroP1 { get => kgPorGiroP1; set => Definir(ref kgPorGiroP1, value); }

    public int? PulsosPorGiroP1 { get => pulsosPorGiroP1; set => Definir(ref pulsosPorGiroP1, value); }

    public void CopiarDe(ParametrosFertil outro)
    {
        (Dose1, Dose2, Dose3, NomeProdutoP1) = (outro.Dose1, outro.Dose2, outro.Dose3, outro.NomeProdutoP1);
        (VelocidadeMaxima, VelocidadeMinima) = (outro.VelocidadeMaxima, outro.VelocidadeMinima);
        (RpmLimiteMaximoP1, RpmLimiteMinimoP1) = (outro.RpmLimiteMaximoP1, outro.RpmLimiteMinimoP1);
        (KgPorGiroP1, PulsosPorGiroP1) = (outro.KgPorGiroP1, outro.PulsosPorGiroP1);
    }
}

/// <summary>The command in force: fixed or variable rate, the map column, and each product's dose (kg/ha).</summary>
public sealed class ComandoFertil : Notificador
{
    private bool taxaVariada;
    private TaxaVariadaColuna taxaVariadaColunaP1;
    private float doseProduto1, doseProduto2, doseProduto3;

    public bool TaxaVariada { get => taxaVariada; set => Definir(ref taxaVariada, value); }

    public TaxaVariadaColuna TaxaVariadaColunaP1 { get => taxaVariadaColunaP1; set => Definir(ref taxaVariadaColunaP1, value); }

    public float DoseProduto1 { get => doseProduto1; set => Definir(ref doseProduto1, value); }

    public float DoseProduto2 { get => doseProduto2; set => Definir(ref doseProduto2, value); }

    public float DoseProduto3 { get => doseProduto3; set => Definir(ref doseProduto3, value); }

    public void CopiarDe(ComandoFertil outro)
    {
        (TaxaVariada, TaxaVariadaColunaP1) = (outro.TaxaVariada, outro.TaxaVariadaColunaP1);
        (DoseProduto1, DoseProduto2, DoseProduto3) = (outro.DoseProduto1, outro.DoseProduto2, outro.DoseProduto3);
    }
}

/// <summary>Work indicators: areas, distance (km), times, yield (ha/h) and product quantities (kg).</summary>
public sealed class IndicadoresTrabalho : Notificador
{
    private Hectare areaTrabalhada, areaPercorrida;
    private float distanciaPercorrida, rendimento, quantidadeProduto1;
    private Second tempoProdutivo, translado, tempoParado;

    public Hectare AreaTrabalhada { get => areaTrabalhada; set => Definir(ref areaTrabalhada, value); }

    public Hectare AreaPercorrida { get => areaPercorrida; set => Definir(ref areaPercorrida, value); }

    public float DistanciaPercorrida { get => distanciaPercorrida; set => Definir(ref distanciaPercorrida, value); }

    public Second TempoProdutivo { get => tempoProdutivo; set => Definir(ref tempoProdutivo, value, nameof(TempoTrabalhado)); }

    public Second TempoTrabalhado => TempoProdutivo;

    public Second Translado { get => translado; set => Definir(ref translado, value); }

    public Second TempoParado { get => tempoParado; set => Definir(ref tempoParado, value); }

    public float Rendimento { get => rendimento; set => Definir(ref rendimento, value); }

    /// <summary>Product 1 left in its tank (kg).</summary>
    public float QuantidadeProduto1 { get => quantidadeProduto1; set => Definir(ref quantidadeProduto1, value, nameof(ProdutoNoTanque)); }

    public float ProdutoNoTanque => QuantidadeProduto1;
}

/// <summary>The maximum-RPM test: running or not, and the highest RPM the motor reached.</summary>
public sealed class TesteRpmFertil : Notificador
{
    private bool emAndamento;
    private float? rpmMaximo;

    public bool EmAndamento { get => emAndamento; set => Definir(ref emAndamento, value); }

    public float? RpmMaximo { get => rpmMaximo; set => Definir(ref rpmMaximo, value); }

    /// <summary>The test's result, for callers that read <c>Resultado.RpmMaximo</c>.</summary>
    public TesteRpmFertil Resultado => this;
}

/// <summary>The calibration (weight) test: the motor turns a set number of revolutions, the user weighs what fell.</summary>
public sealed class CalibracaoFertil : Notificador
{
    private bool emAndamento;
    private float rpmAtual, rpmCalibracao;
    private int girosAlvo;
    private double girosContados;
    private float? pesoTotalCalibracao;

    public bool EmAndamento { get => emAndamento; set => Definir(ref emAndamento, value); }

    /// <summary>The motor's RPM now.</summary>
    public float RpmAtual { get => rpmAtual; set => Definir(ref rpmAtual, value); }

    public float RpmCalibracao { get => rpmCalibracao; set => Definir(ref rpmCalibracao, value); }

    public int GirosAlvo { get => girosAlvo; set => Definir(ref girosAlvo, value); }

    public double GirosContados { get => girosContados; set => Definir(ref girosContados, value); }

    public float? PesoTotalCalibracao { get => pesoTotalCalibracao; set => Definir(ref pesoTotalCalibracao, value); }
}

public sealed class SessaoDeTrabalho
{
    public SessaoDeTrabalho(ObservableCollection<ConfiguracaoSecao> secoes) => Secoes = secoes;

    public ObservableCollection<ConfiguracaoSecao> Secoes { get; }
}

public sealed class ConfiguracaoControlador
{
    public ConfiguracaoControlador(SessaoDeTrabalho sessaoDeTrabalho) => SessaoDeTrabalho = sessaoDeTrabalho;

    public SessaoDeTrabalho SessaoDeTrabalho { get; }
}

/// <summary>The drive's motors: one for each section, as the screens count them ("motor(es) … (Seções)"), each the
/// controller's one simulated motor.</summary>
public sealed class ConfiguracaoHidraulico(IReadOnlyCollection<ConfiguracaoSecao> secoes, MotorFertil motor)
{
    public IReadOnlyList<MotorFertil> Motores => secoes.Select(_ => motor).ToList();
}

public sealed class ConfiguracaoFertil
{
    public ConfiguracaoFertil(ConfiguracaoHidraulico hidraulico) => Hidraulico = hidraulico;

    public ConfiguracaoHidraulico Hidraulico { get; }
}
