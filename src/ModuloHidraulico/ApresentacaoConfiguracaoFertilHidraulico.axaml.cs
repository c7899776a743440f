/*
 * Hosts the hydraulic configuration area: a left menu of buttons and a content slot where one
 * injected sub-screen is shown at a time. The constructor stores the sub-screens, builds the menu,
 * opens the main menu, initializes the GPS, section and offset models, and links their restart
 * requests. Menu actions route to FuncaoShowScreenConfiguracaoAction, which swaps
 * ContentConfiguracao.Content and sets the left pane, or forward a TiposTelas value through
 * ShowScreenAction to whoever owns top-level navigation. Bindings observe OcultarVisualizarTitulo
 * and NomeMenuAtual through PropertyChanged.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Timers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Controladores.Mensagens.Fertil.ModuloBase.TiposAplicativo;
using Solribex.Maquina.Controladores.Mensagens.Fertil.ModuloApresentacaoAplicativo.Dados;
using Solribex.Maquina.Mensagens.ModuloAcaoAplicativoControlador.ScreenShot.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;

public partial class ApresentacaoConfiguracaoFertilHidraulico
    : UserControl<ModeloApresentacaoHidraulico,
        Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Sub-screens are created once and reused, so each keeps its own state between visits to the
    /// content slot.
    /// </summary>
    private readonly ApresentacaoTesteCalibracaoHidraulico apresentacaoTesteCalibracaoHidraulico;
    private readonly ApresentacaoTesteVolumeHidraulico apresentacaoTesteVolumeHidraulico;
    private readonly Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorHidraulico;

    private readonly ApresentacaoTesteRPMMaximo apresentacaoTesteRPMMaximoHidraulico;
    private readonly ApresentacaoTabelaDeDosesHidraulico apresentacaoTabelaDeDosesHidraulico;
    private readonly
        TelasGeraisDeConfiguracao.ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmesHidraulico;

    private readonly
        ApresentacaoTrabalhoHidraulico apresentacaoTrabalhoHidraulico;

    /// <summary>
    /// Every menu button ever used is added once here; menus are switched by toggling each entry's
    /// IsVisible, not by adding or removing items.
    /// </summary>
    public ObservableCollection<Utils.EstruturaMenus> ListaBotoesMenuSub { get; } = new();
    public Action<TiposTelas>? ShowScreenAction { get; set; }
    public Action? ReiniciarControlador { get; set; }
    /// <summary>
    /// Maps each button's NomeBotao to its position in ListaBotoesMenuSub, e.g. "Navegacao"→0,
    /// "Alarmes"→1 … "SairAplicacao"→6, so visibility can be set by name.
    /// </summary>
    private Dictionary<string, int> menuEsquerdoIndexDictionary = new Dictionary<string, int>();

    /// <summary>
    /// Leaves every injected screen null and ListaBotoesMenuSub empty, so the menu and the screen
    /// swaps have nothing to show.
    /// </summary>
    public ApresentacaoConfiguracaoFertilHidraulico() => InitializeComponent();

    public ApresentacaoConfiguracaoFertilHidraulico(ApresentacaoTesteCalibracaoHidraulico apresentacaoTesteCalibracaoHidraulico
        , ApresentacaoTesteVolumeHidraulico apresentacaoTesteVolumeHidraulico
        , Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorHidraulico
        , ApresentacaoTesteRPMMaximo apresentacaoTesteRPMMaximoHidraulico
        , ApresentacaoTabelaDeDosesHidraulico apresentacaoTabelaDeDosesHidraulico
        , TelasGeraisDeConfiguracao.ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmesHidraulico
        , ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecao
        , ApresentacaoTrabalhoHidraulico apresentacaoTrabalhoHidraulico
        , ApresentacaoConfiguracaoDeslocamentoAntenaGps apresentacaoConfiguracaoDeslocamentoAntenaGps
        , ApresentacaoConfiguracaoDeslocamentoImplementoY apresentacaoConfiguracaoDeslocamentoImplementoY
        , ApresentacaoConfiguracaoGps apresentacaoConfiguracoesGps)
    {
        this.apresentacaoTrabalhoHidraulico = apresentacaoTrabalhoHidraulico;
        // Lets the work screen ask for top-level navigation through this control's
        // ShowScreenAction, which is read only when the call happens.
        this.apresentacaoTrabalhoHidraulico.ShowScreenAction = FuncaoNavegacaoScreen;
        this.apresentacaoTesteVolumeHidraulico = apresentacaoTesteVolumeHidraulico;
        this.apresentacaoTesteCalibracaoHidraulico = apresentacaoTesteCalibracaoHidraulico;
        this.apresentacaoConfiguracaoFertilMotorHidraulico = apresentacaoConfiguracaoFertilMotorHidraulico;
        this.apresentacaoTesteRPMMaximoHidraulico = apresentacaoTesteRPMMaximoHidraulico;
        this.apresentacaoTabelaDeDosesHidraulico = apresentacaoTabelaDeDosesHidraulico;
        this.apresentacaoListaDeAlarmesHidraulico = apresentacaoListaDeAlarmesHidraulico;
        // Must run before FuncaoShowScreenConfiguracaoAction below, because InitializeComponent
        // assigns the named controls BarraEsquerdaExpander and ContentConfiguracao that it uses.
        InitializeComponent();

        // Each entry holds a name used as the dictionary key, a label, an icon and the action run
        // on press.
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("Navegacao", "Navegação", Aplicativo.Resources.FertilRecurso.imgNavegacao, FuncaoNavegacao));
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("Alarmes", Assets.LanguageResourcesFertil.Alarme, Aplicativo.Resources.FertilRecurso.imgAlarmes, FuncaoAlarmes));
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("Trabalho", "Trabalho", Aplicativo.Resources.FertilRecurso.imgAjustes, FuncaoTrabalho));
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("Volume", "Teste Volume", Aplicativo.Resources.FertilRecurso.imgCalibrar, FuncaoVolume));
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("Tabela", "Tabela", Aplicativo.Resources.FertilRecurso.imgTabela, FuncaoTabela));
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("VoltarAoMenuPrincipal", "Voltar", Aplicativo.Resources.FertilRecurso.imgVoltar, FuncaoVoltarAoMenuPrincipal));
        // Opens the application-selection dialog by running its command with no parameter.
        ListaBotoesMenuSub.Add(new Utils.EstruturaMenus("SairAplicacao", "Sair Aplicacao", Aplicativo.Resources.FertilRecurso.imgVoltar, () => { popUpSelecaoAplicacao.OpenDialogCommand.Execute(null); }));
        // Dictionary.Add throws on a repeated key, so each NomeBotao in the list must be unique.
        for (int x = 0; x < ListaBotoesMenuSub.Count; x++)
        {
            menuEsquerdoIndexDictionary.Add(ListaBotoesMenuSub[x].NomeBotao, x);
        }
        // Clears the content slot and opens the left pane, then FuncaoMenuPrincipal picks which
        // buttons show.
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.MenuPrincipal);
        FuncaoMenuPrincipal();

        // One identity is built here and passed to the section, antenna offset and implement
        // models so they all refer to the same controller type.
        IdentidadeTipoControlador tipoControlador = new IdentidadeTipoControlador(FabricaIdentidadeTipoAplicacao.Fertil, 1);

        // The GPS model is initialized with an application identity rather than the controller
        // identity used by the three calls below.
        apresentacaoConfiguracoesGps.ModeloApresentacao.InicializarConfiguracoesGps(Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos.FabricaIdentidadeAplicativo.Spreader);
        apresentacaoConfiguracaoSecao.ModeloApresentacao.InicializarConfiguracaoSecao([tipoControlador]);
        apresentacaoConfiguracaoDeslocamentoAntenaGps.ModeloApresentacao.InicializarConfiguracaoDeslocamentoAntenaGps(tipoControlador);
        apresentacaoConfiguracaoDeslocamentoImplementoY.ModeloApresentacao.InicializarConfiguracaoImplemento([tipoControlador]);

        // Registered with += so the model restart is added to whatever ReiniciarControlador holds;
        // assigning the property later with = would drop this call.
        ReiniciarControlador += () => ModeloApresentacao.ReiniciarControlador();
        // Both child models forward their restart request to ReiniciarControlador, reading its
        // current value at the moment of the request.
        apresentacaoConfiguracaoSecao.ModeloApresentacao.ReiniciarControlador += () => { ReiniciarControlador?.Invoke(); };
        apresentacaoConfiguracaoDeslocamentoImplementoY.ModeloApresentacao.ReiniciarControlador += () => { ReiniciarControlador?.Invoke(); };
    }
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Plain auto-properties that raise no PropertyChanged, so bindings do not see later changes.
    /// </summary>
    public bool TelaNavegacaoMapa3D { get; set; }
    public bool TelaNavegacaoMapa2D { get; set; }
    private bool ocultarVisualizarTitulo = false;
    /// <summary>
    /// Raises PropertyChanged only when the value really changes.
    /// </summary>
    public bool OcultarVisualizarTitulo
    {
        get => ocultarVisualizarTitulo;
        set
        {
            if (ocultarVisualizarTitulo == value)
                return;
            ocultarVisualizarTitulo = value;
            OnPropertyChanged(nameof(OcultarVisualizarTitulo));
        }
    }
    private string nomeMenuAtual = string.Empty;
    /// <summary>
    /// Unlike OcultarVisualizarTitulo, raises PropertyChanged on every set, even with the same
    /// text.
    /// </summary>
    public string NomeMenuAtual
    {
        get => nomeMenuAtual;
        set
        {
            nomeMenuAtual = value;
            OnPropertyChanged(nameof(NomeMenuAtual));
        }
    }
    /// <summary>
    /// Resets the left pane to closed but visible, then the chosen case picks the content and may
    /// reopen the pane.
    /// </summary>
    public void FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas tela)
    {

        BarraEsquerdaExpander.IsPaneOpen = false;
        BarraEsquerdaExpander.IsVisible = true;

        switch (tela)
        {
            // Any value not listed falls here with the menu cases: the pane opens and the content
            // slot is emptied.
            default:
            case OpcoesDeMenuTelas.MenuPrincipal:
            case OpcoesDeMenuTelas.MenuCalibracaoPorVazao:
            case OpcoesDeMenuTelas.MenuCalibracaoPorPeso:
                BarraEsquerdaExpander.IsPaneOpen = true;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = null;
                break;
            // These cases keep the pane closed from the reset above and only swap in the matching
            // stored screen.
            case OpcoesDeMenuTelas.TelaHidraulicoRPMMaximo:
                ContentConfiguracao.Content = apresentacaoTesteRPMMaximoHidraulico;
                break;
            case OpcoesDeMenuTelas.TelaHidraulicoTesteCalibracao:
                ContentConfiguracao.Content = apresentacaoTesteCalibracaoHidraulico;
                break;
            case OpcoesDeMenuTelas.TelaHidraulicoTabelaDeDoses:
                ContentConfiguracao.Content = apresentacaoTabelaDeDosesHidraulico;
                break;
            case OpcoesDeMenuTelas.TelaHidraulicoListaDeAlarmes:
                ContentConfiguracao.Content = apresentacaoListaDeAlarmesHidraulico;
                break;
            case OpcoesDeMenuTelas.TelaHidraulicoConfiguracaoMotor:
                ContentConfiguracao.Content = apresentacaoConfiguracaoFertilMotorHidraulico;
                break;
            case OpcoesDeMenuTelas.TelaHidraulicoTeateVolume:
                ContentConfiguracao.Content = apresentacaoTesteVolumeHidraulico;
                break;
            // Sets the same pane state as the reset above, so this screen shows exactly like the
            // other sub-screens.
            case OpcoesDeMenuTelas.TelaHidraulicoTrabalho:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoTrabalhoHidraulico;
                break;
        }

    }

    /// <summary>
    /// Uses a null-conditional call so nothing happens when no handler is attached.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Passed to the work screen so its navigation requests reach this control's ShowScreenAction.
    /// </summary>
    private void FuncaoNavegacaoScreen(TiposTelas tela)
    {
        ShowScreenAction?.Invoke(tela);
    }
    /// <summary>
    /// Hides every entry; callers then make visible only the buttons that menu needs.
    /// </summary>
    private void ClearBotoesMenuEsquerdo()
    {
        foreach (var botao in ListaBotoesMenuSub)
        {
            botao.IsVisible = false;
        }
    }
    /// <summary>
    /// After clearing, shows Navegacao, Alarmes, Trabalho and SairAplicacao (indexes 0, 1, 2 and
    /// 6), leaving Volume, Tabela and VoltarAoMenuPrincipal hidden.
    /// </summary>
    private void FuncaoMenuPrincipal()
    {
        OcultarVisualizarTitulo = false;
        ClearBotoesMenuEsquerdo();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Navegacao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Alarmes"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Trabalho"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SairAplicacao"]].IsVisible = true;
    }
    /// <summary>
    /// Leaves this control's content as it is and asks the owner, through ShowScreenAction, to show
    /// the 2D navigation screen.
    /// </summary>
    private void FuncaoNavegacao()
    {
        ShowScreenAction?.Invoke(TiposTelas.ApresentacaoNavegacaoFertil2D);
    }
    private void FuncaoCalibrar()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Calibrar";
        ClearBotoesMenuEsquerdo();
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["RPMMaximo"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["TesteDeCalibracao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Volume"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Tabela"]].IsVisible = false;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// This and the next three handlers differ only in the OpcoesDeMenuTelas value passed, each
    /// mapping to one case of the switch above.
    /// </summary>
    private void FuncaoAlarmes()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.TelaHidraulicoListaDeAlarmes);
    }
    private void FuncaoTrabalho()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.TelaHidraulicoTrabalho);
    }
    private void FuncaoTabela()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.TelaHidraulicoTabelaDeDoses);
    }
    private void FuncaoVolume()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.TelaHidraulicoTeateVolume);
    }
    /// <summary>
    /// Only resets which buttons are visible; the content slot keeps whatever screen is currently
    /// shown.
    /// </summary>
    private void FuncaoVoltarAoMenuPrincipal()
    {
        FuncaoMenuPrincipal();
    }
    /// <summary>
    /// Navigates to the controller options screen through ShowScreenAction, doing nothing when that
    /// action is unset.
    /// </summary>
    private void SelecaoAplicacao_Click(object? sender, RoutedEventArgs e)
    {
        ShowScreenAction?.Invoke(TiposTelas.ApresentacaoOpcoesControlador);
    }
}
