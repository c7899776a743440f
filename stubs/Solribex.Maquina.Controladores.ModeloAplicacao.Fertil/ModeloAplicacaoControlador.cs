// Stand-in for the application models: what the presentation models reach the fertilizer controller through.
// Each model is a view over the one simulated controller (ControladorFertilSimulado): it exposes the shapes the
// screens bind (Controlador.StatusControlador, Parametros, ComandoAtual, Indicadores, Sensores, ...) and the
// commands they run, and hands each command to the controller.
using System.Collections.ObjectModel;
using System.Windows.Input;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloAplicacao
{
    /// <summary>An application model bound to a controller; <see cref="Controlador"/> is null until it is connected.</summary>
    public abstract class ModeloAplicacaoControlador : Notificador
    {
        private ControladorFertilSimulado? controlador;
        private bool menuEnabled = true;

        protected ModeloAplicacaoControlador(ControladorFertilSimulado controlador)
        {
            Simulador = controlador;
            this.controlador = controlador;
        }

        /// <summary>The controller stand-in behind this model (never null, unlike <see cref="Controlador"/>).</summary>
        public ControladorFertilSimulado Simulador { get; }

        public ControladorFertilSimulado? Controlador
        {
            get => controlador;
            protected set => Definir(ref controlador, value);
        }

        public bool MenuEnabled { get => menuEnabled; set => Definir(ref menuEnabled, value); }

        /// <summary>Raised when the controller is connected.</summary>
        public event EventHandler? EventoControladorInicializado;

        /// <summary>Connects the controller (again), and tells the screens.</summary>
        public void InicializarControlador()
        {
            Controlador = Simulador;
            EventoControladorInicializado?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil
{
    using ModeloAplicacaoControladorBase = Solribex.Maquina.Controladores.ModeloAplicacao.ModeloAplicacaoControlador;

    /// <summary>The fertilizer application model: everything the fertilizer screens read and send.</summary>
    public abstract class ModeloAplicacaoControladorFertil : ModeloAplicacaoControladorBase
    {
        protected ModeloAplicacaoControladorFertil(ControladorFertilSimulado controlador) : base(controlador)
        {
            ParametrosEditavel.CopiarDe(controlador.Parametros);
            ComandoAtual.CopiarDe(controlador.Comando);
            // What the controller holds changes from other screens and tests too: the copies follow it.
            controlador.Parametros.PropertyChanged += (_, _) => ParametrosEditavel.CopiarDe(controlador.Parametros);
            controlador.Comando.PropertyChanged += (_, _) => ComandoAtual.CopiarDe(controlador.Comando);
            controlador.StatusControlador.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(StatusControlador.Status))
                    Notificar(nameof(Ligado));
            };
            controlador.Produto1.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(ProdutoFertil.PercentualTanque))
                    Notificar(nameof(PercentualTanque));
            };
            controlador.Calibracao.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(CalibracaoFertil.EmAndamento))
                    Notificar(nameof(TesteEmDesenvolvimentoCalibra));
            };

            ComandoAlterarStatus = new Comando(() => Simulador.AlterarStatus());
            ComandoAlterarCorteSecao = new Comando(() => Simulador.AlterarCorteSecao());
            ComandoAlterarStatusSecao = new Comando(p => { if (p is ConfiguracaoSecao s) Simulador.AlterarStatusSecao(s); });
            ComandoAlterarCorteSecaoSecao = new Comando(p => { if (p is ConfiguracaoSecao s) Simulador.AlterarCorteSecaoSecao(s); });
            ComandoAlterarComando = new Comando(() => Simulador.AlterarComando(ComandoAtual));
            ComandoAlteraParametroFertil = new Comando(() => Simulador.AlterarParametros(ParametrosEditavel));
            ComandoCarregarShape = new Comando(() => CarregarShapeSolicitado?.Invoke(this, EventArgs.Empty));
        }

        // ---- alarms ----

        public event Action<ApontamentoAlarmeAlterada<SensoresFertil>>? ShowPopupAlarme
        {
            add => Simulador.AlarmeAlterado += value;
            remove => Simulador.AlarmeAlterado -= value;
        }

        public event Action<ApontamentoAlarmeResumidoAlterada<SensoresFertil>>? ShowPopupAlarmeResumido
        {
            add => Simulador.AlarmeResumidoAlterado += value;
            remove => Simulador.AlarmeResumidoAlterado -= value;
        }

        /// <summary>Every alarm the controller raised, oldest first.</summary>
        public ObservableCollection<BibliotecaAlarme> ListBibliotecaAlarme => Simulador.ListaAlarmes;

        // ---- state ----

        /// <summary>The controller is on (the power button).</summary>
        public bool Ligado
        {
            get => Simulador.StatusControlador.Status;
            set => Simulador.Ligar(value);
        }

        public bool TesteEmDesenvolvimentoCalibra => Simulador.Calibracao.EmAndamento;

        public float PercentualTanque => Simulador.Produto1.PercentualTanque;

        /// <summary>Product 1 (Nome, doses, tank, factor).</summary>
        public ProdutoFertil Produto => Simulador.Produto1;

        /// <summary>The parameters in force.</summary>
        public ParametrosFertil? Parametros => Simulador.Parametros;

        /// <summary>A copy of the parameters for the screens to edit; <see cref="ComandoAlteraParametroFertil"/> sends it.</summary>
        public ParametrosFertil ParametrosEditavel { get; } = new();

        /// <summary>The command to send; <see cref="ComandoAlterarComando"/> sends it.</summary>
        public ComandoFertil? ComandoAtual { get; } = new();

        public IndicadoresTrabalho Indicadores => Simulador.Indicadores;

        public IndicadoresTrabalho InformacoesTrabalho => Simulador.Indicadores;

        public SensoresFertilLeitura Sensores => Simulador.Sensores;

        /// <summary>Real dose (<c>DoseReal</c>) of product 1.</summary>
        public SensoresFertilLeitura ComandoFertilDoseReal => Simulador.Sensores;

        /// <summary>The simulated speed (<c>VelocidadeSimulada</c>, km/h).</summary>
        public SensoresFertilLeitura ComandoFertilVelocidadeSimulada => Simulador.Sensores;

        /// <summary>Product 1's preset doses (<c>Dose1..3</c>).</summary>
        public ParametrosFertil ComandoFertilDoses => Simulador.Parametros;

        /// <summary>The calibration test's values (<c>RpmAtual</c>, <c>PesoTotalCalibracao</c>, revolutions, factor).</summary>
        public CalibracaoFertil Valores => Simulador.Calibracao;

        public TesteRpmFertil TesteRpm => Simulador.TesteRpm;

        // ---- commands ----

        /// <summary>Turns the controller on or off.</summary>
        public ICommand ComandoAlterarStatus { get; }

        /// <summary>Turns the automatic section cut on or off.</summary>
        public ICommand ComandoAlterarCorteSecao { get; }

        /// <summary>Parameter: the <see cref="ConfiguracaoSecao"/> to turn on or off.</summary>
        public ICommand ComandoAlterarStatusSecao { get; }

        /// <summary>Parameter: the <see cref="ConfiguracaoSecao"/> whose own automatic cut is switched.</summary>
        public ICommand ComandoAlterarCorteSecaoSecao { get; }

        /// <summary>Sends <see cref="ComandoAtual"/> (dose, variable rate, column) to the controller.</summary>
        public ICommand ComandoAlterarComando { get; }

        /// <summary>Sends <see cref="ParametrosEditavel"/> to the controller.</summary>
        public ICommand ComandoAlteraParametroFertil { get; }

        /// <summary>Asks for the variable-rate map to be loaded; whoever holds the map listens to <see cref="CarregarShapeSolicitado"/>.</summary>
        public ICommand ComandoCarregarShape { get; }

        public event EventHandler? CarregarShapeSolicitado;

        /// <summary>Turns a section on or off by hand; false if the section is not the controller's.</summary>
        public Task<bool> AlterarStatusSecaoManual(ConfiguracaoSecao secao) => Task.FromResult(Simulador.AlterarStatusSecao(secao));

        /// <summary>Makes preset dose n (1-3) the commanded dose, in the controller and in <see cref="ComandoAtual"/>.</summary>
        public void SelecionarDose(int n) => Simulador.SelecionarDose(n);

        /// <summary>Commands a dose (kg/ha) directly.</summary>
        public void ComandarDose(float doseKgHa) => Simulador.ComandarDose(doseKgHa);

        public void DefinirVelocidadeSimulada(float kmH) => Simulador.DefinirVelocidadeSimulada(kmH);
    }
}

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador
{
    /// <summary>The electric-motor (variable-rate) application.</summary>
    public sealed class ModeloAplicacaoControladorFertilMotorEletrico(ControladorFertilSimulado controlador)
        : ModeloAplicacaoControladorFertil(controlador);

    /// <summary>The hydraulic-motor application.</summary>
    public sealed class ModeloAplicacaoControladorFertilMotorHidraulico(ControladorFertilSimulado controlador)
        : ModeloAplicacaoControladorFertil(controlador);

    /// <summary>The electric-motor fixed-rate application.</summary>
    public sealed class ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa(ControladorFertilSimulado controlador)
        : ModeloAplicacaoControladorFertil(controlador);

    /// <summary>The positional-motor application.</summary>
    public sealed class ModeloAplicacaoControladorFertilMotorPosicional(ControladorFertilSimulado controlador)
        : ModeloAplicacaoControladorFertil(controlador);
}
