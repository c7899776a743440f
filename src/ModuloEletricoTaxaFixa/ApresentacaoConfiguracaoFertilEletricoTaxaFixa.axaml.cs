/*
 * Hosts a configuration area as an Avalonia user control that coordinates seventeen injected
 * sub-screens and a side menu of toggle buttons. The constructor stores each sub-screen, builds
 * the markup, groups ten menu buttons and shows the MENU_SISTEMA screen first. It then routes
 * every sub-screen's ShowTelaConfiguracaoAction event into the single
 * FuncaoShowScreenConfiguracaoAction handler, so navigation requests from any screen reach one
 * place. It also listens to the left expander's property changes and creates three commands that
 * open the configuration, operation and data menus. ShowScreenAction carries a TiposTelas value to
 * outside subscribers, and the class implements INotifyPropertyChanged for bindings.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Icones;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.Mensagens.Fertil.AtualizacaoDados;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Calibracao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao;
using Solribex.Maquina.Controladores.Mensagens.Fertil.FechamentoSecao.Controlador;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Sub-screens received through the constructor. They are readonly and assigned once, so the
    /// set of screens this control can route between is fixed for its lifetime. Several come from
    /// other namespaces (ModuloHidraulico, TelasGeraisDeConfiguracao, Configuracoes) but are wired
    /// exactly like the local ones.
    /// </summary>
    private readonly ModuloHidraulico.Sistemas.ApresentacaoConfiguracaoDoAplicativo apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa;
    private readonly ApresentacaoInformacaoDoSistemaEletricoTaxaFixa apresentacaoInformacaoDoSistemaEletricoTaxaFixa;
    private readonly ApresentacaoCalibracao apresentacaoTesteCalibracaoEletricoTaxaFixa;
    private readonly Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa;
    private readonly ModuloHidraulico.Calibrar.ApresentacaoDoseTeoricaTaxaFixa apresentacaoDoseTeoricaEletricoTaxaFixa;
    private readonly ApresentacaoTesteRPMMaximoEletricoTaxaFixa apresentacaoTesteRPMMaximoEletricoTaxaFixa;
    private readonly ApresentacaoTabelaDeDosesEletricoTaxaFixa apresentacaoTabelaDeDosesEletricoTaxaFixa;
    private readonly ApresentacaoListaDeAlarmesTaxaFixa apresentacaoListaDeAlarmesTaxaFixa;
    private readonly ApresentacaoOperacaoFertilEletricoTaxaFixa apresentacaoOperacaoTaxaFixa;
    private readonly TelasGeraisDeConfiguracao.ApresentacaoMapa apresentacaoMapaEletricoTaxaFixa;
    private readonly TelasGeraisDeConfiguracao.ApresentacaoRelatorio apresentacaoRelatorioEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa apresentacaoConfiguracoesGpsEletricoTaxaFixa;
    private readonly ApresentacaoInformacoesGpsFertilEletricoTaxaFixa apresentacaoInformacoesGpsEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
    private readonly Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecaoEletricoTaxaFixa;
    private readonly Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoDeslocamentoAntenaGps apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa;
    private readonly Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoDeslocamentoImplementoY apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa;
    /// <summary>
    /// The ten menu toggle buttons in the order the constructor lists them. The first entry is the
    /// markup control named BottaoSistema, spelled as it stands, so renaming it in the markup means
    /// renaming it here too.
    /// </summary>
    private Collection<VToggleButton> buttonList;
    /// <summary>
    /// Twelve per-menu boolean flags. The button list holds only ten buttons, and btnDados and
    /// btnConfiguracao have no button of matching name in that list.
    /// </summary>
    private bool btnSistemas;
    private bool btnMotor;
    private bool btnVeiculo;
    private bool btnCalibrar;
    private bool btnGPS;
    private bool btnDados;
    private bool btnOperacao;
    private bool btnDose;
    private bool btnConfiguracao;
    private bool btnMapaTrabalho;
    private bool btnAlarmes;
    private bool btnRelatorio;
    
    /// <summary>
    /// Step order matters here. Fields are stored first, then the markup is loaded, then buttons
    /// are grouped, then the first screen is shown, and finally events and commands are wired.
    /// </summary>
    public ApresentacaoConfiguracaoFertilEletricoTaxaFixa(
        ModuloHidraulico.Sistemas.ApresentacaoConfiguracaoDoAplicativo apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa,
        ApresentacaoInformacaoDoSistemaEletricoTaxaFixa apresentacaoInformacaoDoSistemaEletricoTaxaFixa,
        ApresentacaoCalibracao apresentacaoTesteCalibracaoEletricoTaxaFixa,
        Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa,
        ModuloHidraulico.Calibrar.ApresentacaoDoseTeoricaTaxaFixa apresentacaoDoseTeoricaEletricoTaxaFixa,
        ApresentacaoTesteRPMMaximoEletricoTaxaFixa apresentacaoTesteRPMMaximoEletricoTaxaFixa,
        ApresentacaoTabelaDeDosesEletricoTaxaFixa apresentacaoTabelaDeDosesEletricoTaxaFixa,
        ApresentacaoListaDeAlarmesTaxaFixa apresentacaoListaDeAlarmesTaxaFixa,
        ApresentacaoOperacaoFertilEletricoTaxaFixa apresentacaoOperacaoTaxaFixa,
        TelasGeraisDeConfiguracao.ApresentacaoMapa apresentacaoMapaEletricoTaxaFixa,
        TelasGeraisDeConfiguracao.ApresentacaoRelatorio apresentacaoRelatorioEletricoTaxaFixa,
        ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa apresentacaoConfiguracoesGpsEletricoTaxaFixa,
        ApresentacaoInformacoesGpsFertilEletricoTaxaFixa apresentacaoInformacoesGpsEletricoTaxaFixa,
        ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa,
        Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecaoEletricoTaxaFixa,
        Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoDeslocamentoAntenaGps apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa,
        Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoDeslocamentoImplementoY apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa)
    {
        this.apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa = apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa;
        this.apresentacaoInformacaoDoSistemaEletricoTaxaFixa = apresentacaoInformacaoDoSistemaEletricoTaxaFixa;
        this.apresentacaoTesteCalibracaoEletricoTaxaFixa = apresentacaoTesteCalibracaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa = apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa;
        this.apresentacaoDoseTeoricaEletricoTaxaFixa = apresentacaoDoseTeoricaEletricoTaxaFixa;
        this.apresentacaoTesteRPMMaximoEletricoTaxaFixa = apresentacaoTesteRPMMaximoEletricoTaxaFixa;
        this.apresentacaoTabelaDeDosesEletricoTaxaFixa = apresentacaoTabelaDeDosesEletricoTaxaFixa;
        this.apresentacaoListaDeAlarmesTaxaFixa = apresentacaoListaDeAlarmesTaxaFixa;
        this.apresentacaoOperacaoTaxaFixa = apresentacaoOperacaoTaxaFixa;
        this.apresentacaoMapaEletricoTaxaFixa = apresentacaoMapaEletricoTaxaFixa;
        this.apresentacaoRelatorioEletricoTaxaFixa = apresentacaoRelatorioEletricoTaxaFixa;
        this.apresentacaoConfiguracoesGpsEletricoTaxaFixa = apresentacaoConfiguracoesGpsEletricoTaxaFixa;
        this.apresentacaoInformacoesGpsEletricoTaxaFixa = apresentacaoInformacoesGpsEletricoTaxaFixa;
        this.apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa = apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoSecaoEletricoTaxaFixa = apresentacaoConfiguracaoSecaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa = apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa;
        this.apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa = apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa;
        // Named markup controls such as the menu buttons and BarraEsquerdaExpander are assigned by
        // InitializeComponent. Every line below that touches them must stay after this call.
        InitializeComponent();
        
        buttonList = new Collection<VToggleButton> { BottaoSistema,
            BotaoMotor,
            BotaoDose,
            BotaoCalibrar,
            BotaoGPS,
            BotaoVeiculo,
            BotaoOperacao,
            BotaoAlarmes,
            BotaoMapaTrabalho,
            BotaoRelatorio};

        // The initial screen is chosen before the sub-screen events are subscribed and before the
        // three commands are created. Whatever this call does cannot rely on those commands being
        // set yet.
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.MENU_SISTEMA);

        // All seventeen stored sub-screens are subscribed to the same handler. A screen added as a
        // field and constructor parameter also needs a line here, or its navigation requests go
        // nowhere. Nothing in this class unsubscribes, so the sub-screens keep a reference to this
        // control through their events.
        this.apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoInformacaoDoSistemaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoDoseTeoricaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTesteRPMMaximoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTesteCalibracaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTabelaDeDosesEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoOperacaoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoMapaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoListaDeAlarmesTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoRelatorioEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracoesGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoInformacoesGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoSecaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;

        // Avalonia raises PropertyChanged on the expander for every one of its properties, not
        // only its expanded state. The handler therefore receives all of them and has to pick out
        // the ones it cares about.
        BarraEsquerdaExpander.PropertyChanged += BarraEsquerdaExpanderOnPropertyChanged;


        // The three menu commands share the same SynchronizationBehavior flags, TestAndSet
        // combined with SkipIfRunning, and the same final true argument. A change to one command's
        // behaviour should be weighed against the other two so the menus keep acting alike.
        ComandoExibirOpcoesMenuConfiguracao = new SynchronizedCommand(ExibirConteudoMenuConfiguracao, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
		ComandoExibirOpcoesMenuOperacao = new SynchronizedCommand(ExibirConteudoMenuOperacao, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
		ComandoExibirOpcoesMenuDados = new SynchronizedCommand(ExibirConteudoMenuDados, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
    }

    /// <summary>
    /// Raised with a TiposTelas value for subscribers outside this control. No code in this class
    /// raises it.
    /// </summary>
    public event Action<TiposTelas> ShowScreenAction;
    /// <summary>
    /// Declared to satisfy INotifyPropertyChanged. The auto-properties below do not invoke it, so
    /// bindings see only their values at the time they are read.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #region Properties

    /// <summary>
    /// Plain auto-properties with no change notification. Setting them after a binding has read
    /// them does not update that binding.
    /// </summary>
    public bool TelaNavegacaoMapa3D { get; set; }
    public bool TelaNavegacaoMapa2D { get; set; }
    
    /// <summary>
    /// The three commands are assigned in the constructor after the first screen has already been
    /// shown. Because they are settable, a later assignment replaces them, and only bindings that
    /// read the property again will pick up the new command.
    /// </summary>
    public ICommand ComandoExibirOpcoesMenuConfiguracao { get; set; }
    public ICommand ComandoExibirOpcoesMenuOperacao { get; set; }
    public ICommand ComandoExibirOpcoesMenuDados { get; set; }

    #endregion
}
