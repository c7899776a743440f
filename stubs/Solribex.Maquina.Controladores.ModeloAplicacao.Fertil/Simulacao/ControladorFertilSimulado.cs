// Stand-in for the fertilizer controller, a device: a simulated controller that keeps its state and computes
// every reading from what it was sent. The motor's RPM follows the commanded dose, the speed and the working
// width; product, area and time grow while working; the tank empties as product is applied; alarms are raised
// while their condition holds. Avancar(TimeSpan) moves the simulation on; IniciarRelogio() drives it each second.
using System.Collections.ObjectModel;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
using Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

public sealed class ControladorFertilSimulado : Notificador, IDisposable
{
    private const float ToleranciaDose = 0.1f;
    private Timer? relogio;
    private SynchronizationContext? contexto;
    private int doseSelecionada = 1;
    private bool pausado;

    public ControladorFertilSimulado()
    {
        Produtos = [new ProdutoFertil(1), new ProdutoFertil(2), new ProdutoFertil(3)];
        Secoes = new ObservableCollection<ConfiguracaoSecao>(Enumerable.Range(1, 4).Select(n => new ConfiguracaoSecao(n, 3)));
        foreach (var secao in Secoes)
            secao.PropertyChanged += (_, _) => Recalcular();
        ConfiguracaoControlador = new ConfiguracaoControlador(new SessaoDeTrabalho(Secoes));
        Configuracao = new ConfiguracaoFertil(new ConfiguracaoHidraulico(Secoes, Motor));
        AtualizarParametros();
        Comando.DoseProduto1 = Produto1.Dose1;
        Recalcular();
    }

    public IReadOnlyList<ProdutoFertil> Produtos { get; }

    public ProdutoFertil Produto1 => Produtos[0];

    public MotorFertil Motor { get; } = new();

    public StatusControlador StatusControlador { get; } = new();

    public ObservableCollection<ConfiguracaoSecao> Secoes { get; }

    public ConfiguracaoControlador ConfiguracaoControlador { get; }

    public ConfiguracaoFertil Configuracao { get; }

    /// <summary>GPS receiver and antenna/implement geometry settings.</summary>
    public ConfiguracaoGpsFertil Gps { get; } = new();

    public SensoresFertilLeitura Sensores { get; } = new();

    /// <summary>The parameters in force (what the controller holds). Change them with <see cref="AlterarParametros"/>.</summary>
    public ParametrosFertil Parametros { get; } = new();

    /// <summary>The command in force. Change it with <see cref="AlterarComando"/> or <see cref="SelecionarDose"/>.</summary>
    public ComandoFertil Comando { get; } = new();

    public IndicadoresTrabalho Indicadores { get; } = new();

    public TesteRpmFertil TesteRpm { get; } = new();

    public CalibracaoFertil Calibracao { get; } = new();

    /// <summary>Every alarm raised, oldest first.</summary>
    public ObservableCollection<BibliotecaAlarme> ListaAlarmes { get; } = new();

    /// <summary>The alarms whose condition holds now.</summary>
    public ObservableCollection<BibliotecaAlarme> AlarmesAtivos { get; } = new();

    /// <summary>Raised when an alarm is raised, and when the GPS-signal alarm clears (Valor = satellites).</summary>
    public event Action<ApontamentoAlarmeAlterada<SensoresFertil>>? AlarmeAlterado;

    /// <summary>Raised for one-off notices, such as a tank that was filled (Valor = kg added).</summary>
    public event Action<ApontamentoAlarmeResumidoAlterada<SensoresFertil>>? AlarmeResumidoAlterado;

    /// <summary>Raised when the calibration test has turned its revolutions and stopped.</summary>
    public event EventHandler? CalibracaoFinalizada;

    /// <summary>The preset dose (1-3) last selected.</summary>
    public int DoseSelecionada { get => doseSelecionada; private set => Definir(ref doseSelecionada, value); }

    /// <summary>Width of the sections that apply now, in metres.</summary>
    public float LarguraAtiva => Secoes.Where(s => s.Ativo).Sum(s => s.Largura ?? 0);

    public float LarguraTotal => Secoes.Sum(s => s.Largura ?? 0);

    /// <summary>On, moving, with at least one section applying.</summary>
    public bool Trabalhando => StatusControlador.Status && Velocidade > 0 && LarguraAtiva > 0;

    /// <summary>The work's recording paused: no worked area is counted.</summary>
    public bool Pausado { get => pausado; set => Definir(ref pausado, value); }

    /// <summary>Ground speed in km/h.</summary>
    private float Velocidade => StatusControlador.Velocidade.Value;

    /// <summary>Product 1's metering: dose kg/ha × speed km/h × width m / 600 = kg/min; ÷ kg per revolution = RPM.</summary>
    public static float CalcularRpm(float doseKgHa, float velocidadeKmH, float larguraM, float kgPorGiro)
        => kgPorGiro > 0 ? doseKgHa * velocidadeKmH * larguraM / 600f / kgPorGiro : 0;

    // ---- commands the screens send ----

    public void Ligar(bool ligado)
    {
        StatusControlador.Status = ligado;
        Recalcular();
    }

    public void AlterarStatus() => Ligar(!StatusControlador.Status);

    public void AlterarCorteSecao() => StatusControlador.CorteSecao = !StatusControlador.CorteSecao;

    /// <summary>Turns a section on or off; false if the section is not this controller's.</summary>
    public bool AlterarStatusSecao(ConfiguracaoSecao secao)
    {
        if (!Secoes.Contains(secao))
            return false;
        secao.Ativo = !secao.Ativo;
        return true;
    }

    public void AlterarCorteSecaoSecao(ConfiguracaoSecao secao) => secao.CorteAutomatico = !secao.CorteAutomatico;

    public void DefinirVelocidadeSimulada(float kmH)
    {
        Sensores.VelocidadeSimulada = Math.Max(0, kmH);
        StatusControlador.Velocidade = Sensores.VelocidadeSimulada!.Value;
        Sensores.Velocidade = StatusControlador.Velocidade;
        Recalcular();
    }

    public void DefinirSinalGps(bool presente)
    {
        StatusControlador.SinalGps = presente;
        StatusControlador.NumSatelites = presente ? 12 : 0;
        StatusControlador.Qualidade = presente ? 1 : 0;
        AvaliarAlarmes();
    }

    /// <summary>Makes preset dose n (1-3) of product 1 the commanded dose.</summary>
    public void SelecionarDose(int n)
    {
        DoseSelecionada = Math.Clamp(n, 1, 3);
        ComandarDose(Produto1.Dose(DoseSelecionada));
    }

    public void ComandarDose(float doseKgHa)
    {
        Comando.DoseProduto1 = doseKgHa;
        Recalcular();
    }

    public void AlterarComando(ComandoFertil novo)
    {
        var copia = new ComandoFertil();
        copia.CopiarDe(novo);
        Comando.CopiarDe(copia);
        Recalcular();
    }

    /// <summary>Takes new parameters: product 1's doses, name and factor, the speed and RPM limits.</summary>
    public void AlterarParametros(ParametrosFertil enviados)
    {
        var novos = new ParametrosFertil();
        novos.CopiarDe(enviados);
        Produto1.Dose1 = novos.Dose1 ?? Produto1.Dose1;
        Produto1.Dose2 = novos.Dose2 ?? Produto1.Dose2;
        Produto1.Dose3 = novos.Dose3 ?? Produto1.Dose3;
        if (!string.IsNullOrEmpty(novos.NomeProdutoP1))
            Produto1.Nome = novos.NomeProdutoP1;
        Produto1.KgPorGiro = novos.KgPorGiroP1 ?? Produto1.KgPorGiro;
        Produto1.PulsosPorGiro = novos.PulsosPorGiroP1 ?? Produto1.PulsosPorGiro;
        Parametros.VelocidadeMaxima = novos.VelocidadeMaxima;
        Parametros.VelocidadeMinima = novos.VelocidadeMinima;
        Parametros.RpmLimiteMaximoP1 = novos.RpmLimiteMaximoP1;
        Parametros.RpmLimiteMinimoP1 = novos.RpmLimiteMinimoP1;
        AtualizarParametros();
        Recalcular();
    }

    /// <summary>Fills a product's tank (1-3) by up to <paramref name="kg"/>, never past its capacity. Returns kg added.</summary>
    public float Abastecer(int produto, float kg)
    {
        var p = Produtos[produto - 1];
        var adicionado = Math.Clamp(kg, 0, Math.Max(0, p.CapacidadeKg - p.QuantidadeKg));
        p.QuantidadeKg += adicionado;
        AtualizarIndicadoresTanque();
        if (adicionado > 0)
            Avisar(FabricaIdentidadeAlarmeFertil.TanqueAbastecido, SensoresFertil.Tanque, adicionado);
        Recalcular();
        return adicionado;
    }

    public void ConfigurarTanque(int produto, float capacidadeKg, float nivelAlarmeKg)
    {
        var p = Produtos[produto - 1];
        p.CapacidadeKg = Math.Max(0, capacidadeKg);
        p.NivelAlarmeKg = Math.Max(0, nivelAlarmeKg);
        p.QuantidadeKg = Math.Min(p.QuantidadeKg, p.CapacidadeKg);
        AtualizarIndicadoresTanque();
        AvaliarAlarmes();
    }

    /// <summary>Starts the maximum-RPM test: the motor is driven at full power.</summary>
    public void IniciarTesteRpm()
    {
        TesteRpm.RpmMaximo = 0;
        TesteRpm.EmAndamento = true;
        Recalcular();
    }

    /// <summary>Stops the test; the highest RPM reached becomes product 1's RPM limit. Returns it.</summary>
    public float PararTesteRpm()
    {
        TesteRpm.EmAndamento = false;
        var maximo = TesteRpm.RpmMaximo ?? 0;
        if (maximo > 0)
            Parametros.RpmLimiteMaximoP1 = maximo;
        Recalcular();
        return maximo;
    }

    /// <summary>Starts the calibration test: the motor turns <paramref name="giros"/> revolutions at <paramref name="rpm"/>.</summary>
    public void IniciarCalibracao(float rpm, int giros)
    {
        Calibracao.RpmCalibracao = Math.Min(rpm, Motor.RpmMaximoMotor);
        Calibracao.GirosAlvo = giros;
        Calibracao.GirosContados = 0;
        Calibracao.PesoTotalCalibracao = null;
        Calibracao.EmAndamento = true;
        Recalcular();
    }

    public void PararCalibracao()
    {
        Calibracao.EmAndamento = false;
        Recalcular();
    }

    /// <summary>Takes the weight collected in the test: kg per revolution = weight ÷ revolutions turned. Returns it.</summary>
    public float FinalizarCalibracao(float pesoKg)
    {
        Calibracao.EmAndamento = false;
        Calibracao.PesoTotalCalibracao = pesoKg;
        if (Calibracao.GirosContados <= 0 || pesoKg <= 0)
            return Produto1.KgPorGiro;
        var fator = (float)(pesoKg / Calibracao.GirosContados);
        Produto1.KgPorGiro = fator;
        AtualizarParametros();
        Recalcular();
        return fator;
    }

    // ---- simulation ----

    /// <summary>Moves the simulation on by <paramref name="dt"/>: motor, tank, position, indicators, alarms.</summary>
    public void Avancar(TimeSpan dt)
    {
        var segundos = (float)dt.TotalSeconds;
        Recalcular();

        // The motor follows its command at a limited acceleration.
        var passo = Motor.AceleracaoRpmPorSegundo * segundos;
        var alvo = Motor.Travado ? 0 : AlvoRpm();
        Motor.RpmReal = Motor.RpmReal < alvo ? Math.Min(alvo, Motor.RpmReal + passo) : Math.Max(alvo, Motor.RpmReal - passo);
        var giros = Motor.RpmReal * dt.TotalMinutes;
        // A calibration test turns the revolutions it was asked for, and no more.
        if (Calibracao.EmAndamento)
            giros = Math.Min(giros, Math.Max(0, Calibracao.GirosAlvo - Calibracao.GirosContados));
        Motor.Giros += giros;
        Motor.Pulsos += (long)Math.Round(giros * Produto1.PulsosPorGiro);
        if (TesteRpm.EmAndamento)
            TesteRpm.RpmMaximo = Math.Max(TesteRpm.RpmMaximo ?? 0, Motor.RpmReal);

        // What the motor turned leaves product 1's tank: on the field while working, in the bucket while calibrating.
        var kg = (float)Math.Min(giros * Produto1.KgPorGiro, Produto1.QuantidadeKg);
        Produto1.QuantidadeKg -= kg;
        if (Calibracao.EmAndamento)
        {
            Calibracao.GirosContados += giros;
            if (Calibracao.GirosContados >= Calibracao.GirosAlvo)
            {
                Calibracao.EmAndamento = false;
                CalibracaoFinalizada?.Invoke(this, EventArgs.Empty);
            }
        }
        else if (Trabalhando)
        {
            Produto1.AplicadoKg += kg;
        }

        // Distance, position, area and time.
        var km = Velocidade * dt.TotalHours;
        var rumo = StatusControlador.Heading * Math.PI / 180;
        var posicao = StatusControlador.Posicao;
        posicao.Latitude += km / 111.32 * Math.Cos(rumo);
        posicao.Longitude += km / (111.32 * Math.Cos(posicao.Latitude * Math.PI / 180)) * Math.Sin(rumo);
        StatusControlador.Horario += dt;
        Indicadores.DistanciaPercorrida += (float)km;
        Indicadores.AreaPercorrida = Indicadores.AreaPercorrida.Value + (float)(km * LarguraTotal / 10);
        if (Trabalhando && !Pausado)
        {
            Indicadores.AreaTrabalhada = Indicadores.AreaTrabalhada.Value + (float)(km * LarguraAtiva / 10);
            Indicadores.TempoProdutivo = Indicadores.TempoProdutivo.Value + segundos;
        }
        else if (Velocidade > 0)
            Indicadores.Translado = Indicadores.Translado.Value + segundos;
        else if (StatusControlador.Status)
            Indicadores.TempoParado = Indicadores.TempoParado.Value + segundos;
        Indicadores.Rendimento = Indicadores.TempoProdutivo.Value > 0
            ? Indicadores.AreaTrabalhada.Value / (Indicadores.TempoProdutivo.Value / 3600) : 0;

        AtualizarIndicadoresTanque();
        AtualizarSensores();
        AvaliarAlarmes();
    }

    /// <summary>Drives <see cref="Avancar"/> every <paramref name="intervalo"/> (1 s by default) on the caller's context.</summary>
    public void IniciarRelogio(TimeSpan? intervalo = null)
    {
        var passo = intervalo ?? TimeSpan.FromSeconds(1);
        contexto = SynchronizationContext.Current;
        relogio?.Dispose();
        relogio = new Timer(_ =>
        {
            if (contexto != null)
                contexto.Post(_ => Avancar(passo), null);
            else
                lock (this)
                    Avancar(passo);
        }, null, passo, passo);
    }

    public void PararRelogio()
    {
        relogio?.Dispose();
        relogio = null;
    }

    public void Dispose() => PararRelogio();

    private float AlvoRpm()
    {
        if (Calibracao.EmAndamento)
            return Produto1.QuantidadeKg > 0 ? Calibracao.RpmCalibracao : 0;
        if (TesteRpm.EmAndamento)
            return Motor.RpmMaximoMotor;
        return Produto1.QuantidadeKg > 0 ? Math.Min(Motor.RpmComandado, Motor.RpmMaximoMotor) : 0;
    }

    /// <summary>Recomputes the commanded RPM from dose, speed and width, and the readings that follow from it.</summary>
    private void Recalcular()
    {
        Motor.RpmComandado = Trabalhando ? CalcularRpm(Comando.DoseProduto1, Velocidade, LarguraAtiva, Produto1.KgPorGiro) : 0;
        Notificar(nameof(LarguraAtiva));
        Notificar(nameof(Trabalhando));
        AtualizarSensores();
        AvaliarAlarmes();
    }

    private void AtualizarSensores()
    {
        Sensores.Velocidade = StatusControlador.Velocidade;
        Sensores.RpmRealUm = Motor.RpmReal;
        Sensores.DoseTeoricaUm = Trabalhando ? Comando.DoseProduto1 : 0;
        var haPorMinuto = Velocidade * LarguraAtiva / 600f;
        Sensores.DoseRealUm = Trabalhando && haPorMinuto > 0 ? Motor.RpmReal * Produto1.KgPorGiro / haPorMinuto : 0;
        Calibracao.RpmAtual = Motor.RpmReal;
    }

    private void AtualizarParametros()
    {
        Parametros.Dose1 = Produto1.Dose1;
        Parametros.Dose2 = Produto1.Dose2;
        Parametros.Dose3 = Produto1.Dose3;
        Parametros.NomeProdutoP1 = Produto1.Nome;
        Parametros.KgPorGiroP1 = Produto1.KgPorGiro;
        Parametros.PulsosPorGiroP1 = Produto1.PulsosPorGiro;
    }

    private void AtualizarIndicadoresTanque() => Indicadores.QuantidadeProduto1 = Produto1.QuantidadeKg;

    // ---- alarms ----

    private void AvaliarAlarmes()
    {
        var status = StatusControlador;
        foreach (var p in Produtos)
            Avaliar(FabricaIdentidadeAlarmeFertil.CapacidadeDoTanque(p.Numero), SensoresFertil.Tanque,
                p.CapacidadeKg > 0 && p.QuantidadeKg < p.NivelAlarmeKg, p.QuantidadeKg, false,
                p.Numero switch { 1 => StringsFertil.AlarmeNivelDoTanqueAtingidoProduto1, 2 => StringsFertil.AlarmeNivelDoTanqueAtingidoProduto2, _ => StringsFertil.AlarmeNivelDoTanqueAtingidoProduto3 });
        Avaliar(FabricaIdentidadeAlarmeFertil.PerdaSinalGps, SensoresFertil.Gps, !status.SinalGps, status.NumSatelites, true, StringsFertil.PerdaDeSinalGPS);
        Avaliar(FabricaIdentidadeAlarmeFertil.RpmMaximoAlcancado, SensoresFertil.Motor,
            Trabalhando && Motor.RpmComandado > (Parametros.RpmLimiteMaximoP1 ?? float.MaxValue), Motor.RpmComandado, true, StringsFertil.RPMMaximoAtingido);
        Avaliar(FabricaIdentidadeAlarmeFertil.RpmMinimoAlcancado, SensoresFertil.Motor,
            Trabalhando && Motor.RpmComandado > 0 && Motor.RpmComandado < (Parametros.RpmLimiteMinimoP1 ?? 0), Motor.RpmComandado, false, StringsFertil.RPMMinimoAtingido);
        Avaliar(FabricaIdentidadeAlarmeFertil.MotorParado, SensoresFertil.Motor,
            Trabalhando && Motor.RpmComandado > 0 && Motor.RpmReal <= 0 && (Produto1.QuantidadeKg <= 0 || Motor.Travado), Motor.RpmReal, true, StringsFertil.MotorParadoVerifiqueImediatamente);
        Avaliar(FabricaIdentidadeAlarmeFertil.DoseRealAcimadoErrodaDose, SensoresFertil.Dose,
            Trabalhando && Sensores.DoseTeoricaUm > 0 && Math.Abs(Motor.RpmReal - AlvoRpm()) < 0.01f
            && Math.Abs(Sensores.DoseRealUm - Sensores.DoseTeoricaUm) > ToleranciaDose * Sensores.DoseTeoricaUm,
            Sensores.DoseRealUm, false, StringsFertil.ValorDaDoseForaDaConfiguracao);
        Avaliar(FabricaIdentidadeAlarmeFertil.VelocidadeMaxima, SensoresFertil.Velocidade,
            status.Status && Velocidade > (Parametros.VelocidadeMaxima ?? float.MaxValue), Velocidade, false, "Velocidade máxima");
        Avaliar(FabricaIdentidadeAlarmeFertil.VelocidadeMinima, SensoresFertil.Velocidade,
            status.Status && Velocidade > 0 && Velocidade < (Parametros.VelocidadeMinima ?? 0), Velocidade, false, "Velocidade mínima");
    }

    private void Avaliar(IdentidadeAlarme identidade, SensoresFertil sensor, bool condicao, float valor, bool critico, string texto)
    {
        var ativo = AlarmesAtivos.FirstOrDefault(a => a.Identidade == identidade);
        if (condicao && ativo == null)
        {
            var alarme = new BibliotecaAlarme(identidade, texto, texto, critico, StatusControlador.Horario);
            AlarmesAtivos.Add(alarme);
            ListaAlarmes.Add(alarme);
            AlarmeAlterado?.Invoke(new(new ApontamentoAlarme<SensoresFertil>(new(identidade, sensor), valor, true, StatusControlador.Horario)));
        }
        else if (!condicao && ativo != null)
        {
            AlarmesAtivos.Remove(ativo);
            if (identidade == FabricaIdentidadeAlarmeFertil.PerdaSinalGps)
                AlarmeAlterado?.Invoke(new(new ApontamentoAlarme<SensoresFertil>(new(identidade, sensor), valor, false, StatusControlador.Horario)));
        }
    }

    private void Avisar(IdentidadeAlarme identidade, SensoresFertil sensor, float valor)
        => AlarmeResumidoAlterado?.Invoke(new(new ApontamentoAlarmeResumido<SensoresFertil>(new(identidade, sensor), valor, true, StatusControlador.Horario)));
}
