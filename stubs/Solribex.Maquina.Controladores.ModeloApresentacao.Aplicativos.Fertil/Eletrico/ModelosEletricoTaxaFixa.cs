// Stand-in for the presentation models of the fixed-rate electric module: the configuration screen's menu
// groups, dose table, maximum-RPM test, GPS settings and information, navigation and operation.
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

/// <summary>The three menu groups of the configuration screen; at most one is open.</summary>
public class ModeloApresentacaoEletricoTaxaFixa : ModeloApresentacaoBase
{
    private bool configuracao, operacao, dados;

    public ModeloApresentacaoEletricoTaxaFixa(Navegador navegador) : base(navegador)
    {
    }

    public bool ExibirOcultarOpcoesConfiguracao
    {
        get => configuracao;
        set => Abrir(ref configuracao, value);
    }

    public bool ExibirOcultarOpcoesOperacao
    {
        get => operacao;
        set => Abrir(ref operacao, value);
    }

    public bool ExibirOcultarOpcoesDados
    {
        get => dados;
        set => Abrir(ref dados, value);
    }

    private void Abrir(ref bool grupo, bool valor, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
    {
        if (valor)
        {
            Definir(ref configuracao, false, nameof(ExibirOcultarOpcoesConfiguracao));
            Definir(ref operacao, false, nameof(ExibirOcultarOpcoesOperacao));
            Definir(ref dados, false, nameof(ExibirOcultarOpcoesDados));
        }
        Definir(ref grupo, valor, nome);
    }
}

public class ModeloApresentacaoTabelaDeDosesEletricoTaxaFixa : ModeloApresentacaoBase
{
    private readonly ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao;

    public ModeloApresentacaoTabelaDeDosesEletricoTaxaFixa(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao)
        : base(navegador) => this.modeloAplicacao = modeloAplicacao;

    public ObservableCollection<LinhaTabelaDeDoses> Doses { get; } = new();

    public void GetParameters() => TabelaDeDoses.Ler(Doses, modeloAplicacao.Simulador.Produto1);
}

public class ModeloApresentacaoTesteRPMMaximoEletricoTaxaFixa : ModeloApresentacaoBase
{
    private bool testInitialized;

    public ModeloApresentacaoTesteRPMMaximoEletricoTaxaFixa(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa = modeloAplicacao;
        var controlador = modeloAplicacao.Simulador;
        controlador.Sensores.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(SensoresFertilLeitura.RpmRealUm))
                Notificar(nameof(ProgressBarWidth));
        };
        ComandoIniciarTesteFertilTestRpm = new Comando(() =>
        {
            controlador.IniciarTesteRpm();
            TestInitialized = true;
        });
        ComandoPararTesteFertilTestRpm = new Comando(() =>
        {
            controlador.PararTesteRpm();
            TestInitialized = false;
        });
    }

    public ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa { get; }

    /// <summary>Live RPM as a percentage of the motor's highest RPM.</summary>
    public double ProgressBarWidth
    {
        get
        {
            var controlador = ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Simulador;
            return controlador.Motor.RpmMaximoMotor > 0 ? controlador.Sensores.RpmRealUm / controlador.Motor.RpmMaximoMotor * 100 : 0;
        }
    }

    public bool TestInitialized { get => testInitialized; private set => Definir(ref testInitialized, value); }

    public ICommand ComandoIniciarTesteFertilTestRpm { get; }

    public ICommand ComandoPararTesteFertilTestRpm { get; }
}

/// <summary>The GPS receiver settings: antenna, serial port and baud rate; Salvar runs only after a change.</summary>
public class ModeloApresentacaoConfiguracoesGpsEletricoTaxaFixa : ModeloApresentacaoBase
{
    private readonly Comando comandoSalvar;
    private readonly ConfiguracaoGpsFertil gps;
    private string? tipoAntena, porta;
    private int? baudrate;
    private bool alterado;

    public ModeloApresentacaoConfiguracoesGpsEletricoTaxaFixa(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        gps = controlador.Gps;
        comandoSalvar = new Comando(Salvar, () => alterado);
    }

    public ObservableCollection<string> ListaTipoAntena { get; } = new();

    public ObservableCollection<string> ListaPortasSeriais { get; } = new();

    public ObservableCollection<int> ListaBaundrate { get; } = new();

    public string? TipoAntenaSelecionado { get => tipoAntena; set => Alterar(ref tipoAntena, value); }

    public string? PortaSerialSelecionada { get => porta; set => Alterar(ref porta, value); }

    public int? BaundrateSelecionado { get => baudrate; set => Alterar(ref baudrate, value); }

    public ICommand ComandoSalvar => comandoSalvar;

    /// <summary>
    /// Fills the choices (the controller's port among them), then reads the receiver's settings from the controller
    /// once the screen is up.
    /// </summary>
    public void InicializarValores()
    {
        foreach (var antena in new[] { "Interna", "Externa" })
            ListaTipoAntena.Add(antena);
        foreach (var p in new[] { "COM1", "COM2", "COM3", "COM4" }.Union([gps.Porta]))
            ListaPortasSeriais.Add(p);
        foreach (var b in new[] { 4800, 9600, 19200, 38400, 57600, 115200 })
            ListaBaundrate.Add(b);
        Avalonia.Threading.Dispatcher.UIThread.Post(() =>
        {
            (tipoAntena, porta, baudrate) = (gps.TipoAntena, gps.Porta, gps.TaxaTransmissao);
            Notificar(nameof(TipoAntenaSelecionado));
            Notificar(nameof(PortaSerialSelecionada));
            Notificar(nameof(BaundrateSelecionado));
        }, Avalonia.Threading.DispatcherPriority.ApplicationIdle);
    }

    private void Alterar<T>(ref T campo, T valor, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
    {
        if (!Definir(ref campo, valor, nome))
            return;
        alterado = true;
        comandoSalvar.NotificarPodeExecutar();
    }

    private void Salvar()
    {
        gps.TipoAntena = tipoAntena ?? gps.TipoAntena;
        gps.Porta = porta ?? gps.Porta;
        gps.TaxaTransmissao = baudrate ?? gps.TaxaTransmissao;
        alterado = false;
        comandoSalvar.NotificarPodeExecutar();
        ShowPopupSalvar?.Execute(null);
    }
}

public class ModeloApresentacaoInformacoesGpsEletricoTaxaFixa : ModeloApresentacaoBase
{
    public ModeloApresentacaoInformacoesGpsEletricoTaxaFixa(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao)
        : base(navegador) => ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa = modeloAplicacao;

    public ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa { get; }
}

public class ModeloApresentacaoNavegacaoEletricoTaxaFixa : ModeloApresentacaoBase
{
    private bool navigationMode, perspectiveMode;

    public ModeloApresentacaoNavegacaoEletricoTaxaFixa(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa = modeloAplicacao;
        ComandoAlterarStatus = modeloAplicacao.ComandoAlterarStatus;
    }

    public ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa { get; }

    public ICommand ComandoAlterarStatus { get; }

    public object? MonitorDispositivos { get; set; }

    public bool NavigationMode { get => navigationMode; set => Definir(ref navigationMode, value); }

    public bool PerspectiveMode { get => perspectiveMode; set => Definir(ref perspectiveMode, value); }

    /// <summary>Makes preset dose n (1-3) the one the controller applies.</summary>
    public void SelecionarDose(int n) => ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.SelecionarDose(n);
}

public class ModeloApresentacaoOperacaoFertilEletricoTaxaFixa : ModeloApresentacaoBase
{
    public ModeloApresentacaoOperacaoFertilEletricoTaxaFixa(Navegador navegador, ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa = modeloAplicacao;
        var controlador = modeloAplicacao.Simulador;
        ComandoAbrirAbastecimento = new Comando(() => controlador.Abastecer(1, controlador.Produto1.CapacidadeKg - controlador.Produto1.QuantidadeKg));
        ComandoDoseUm = new Comando(() => modeloAplicacao.SelecionarDose(1));
        ComandoDoseDois = new Comando(() => modeloAplicacao.SelecionarDose(2));
        ComandoDoseTres = new Comando(() => modeloAplicacao.SelecionarDose(3));
    }

    public ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa { get; }

    /// <summary>Fills product 1's tank to its capacity.</summary>
    public ICommand ComandoAbrirAbastecimento { get; }

    public ICommand ComandoDoseUm { get; }

    public ICommand ComandoDoseDois { get; }

    public ICommand ComandoDoseTres { get; }
}
