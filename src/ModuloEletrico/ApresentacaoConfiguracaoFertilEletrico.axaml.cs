/*
 * Hosts the electric-module configuration area: a left pane of menu buttons and a content area
 * where one of the injected child screens is shown. The constructor stores the child screens,
 * builds all fourteen buttons once, indexes them by name, then opens the main menu. After that,
 * each button callback does one of three things: it swaps which subset of buttons is visible, it
 * places a child screen in ContentConfiguracao through FuncaoShowScreenConfiguracaoAction, or it
 * raises ShowScreenAction so the owner can switch to another top-level screen. Menu state lives in
 * the buttons' IsVisible flags plus OcultarVisualizarTitulo and NomeMenuAtual, which raise
 * PropertyChanged for bindings.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Utils;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Dose;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Sistemas;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Dose.CalibracaoDeSensor;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Dose.CalibracaoVelocidadeDoSensor;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Resources;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;

public partial class ApresentacaoConfiguracaoFertilEletrico : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoEletrico, Void, Void>,
    INotifyPropertyChanged
{
    /// <summary>
    /// Maps each button's NomeBotao to its position in ListaBotoesMenuSub, so the menu functions
    /// can find a button by name instead of by a hard-coded index. It is filled once in the
    /// constructor and not changed afterwards.
    /// </summary>
    private readonly Dictionary<string, int> menuEsquerdoIndexDictionary = new();
    /// <summary>
    /// Every menu button, in creation order. In this class buttons are only added in the
    /// constructor, and the menus only toggle their IsVisible flags.
    /// </summary>
    public ObservableCollection<EstruturaMenus> ListaBotoesMenuSub { get; } = new();
    /// <summary>
    /// Raised to ask the owner to switch to another top-level screen. Both raisers use the
    /// null-conditional operator, so with no subscriber the request is dropped.
    /// </summary>
    public event Action<TiposTelas>? ShowScreenAction;

    /// <summary>
    /// Child screens that FuncaoShowScreenConfiguracaoAction places in ContentConfiguracao. Each
    /// instance is reused every time its button is pressed, so state held on a screen is still
    /// there on the next visit.
    /// </summary>
    private readonly Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoAplicativo apresentacaoConfiguracaoDoAplicativoEletrico;
    private readonly Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorEletrico;
    private readonly ModuloHidraulico.Calibrar.ApresentacaoTesteCalibracaoHidraulico apresentacaoTesteCalibracaoEletrico;
    private readonly ApresentacaoDoseTeoricaEletrico apresentacaoDoseTeoricaEletrico;
    private readonly ApresentacaoTesteRPMMaximoEletrico apresentacaoTesteRPMMaximoEletrico;
    private readonly ApresentacaoTabelaDeDosesEletrico apresentacaoTabelaDeDosesEletrico;
    private readonly Operacao.ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmes;
    private readonly ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacaoControladorFertilMotorEletrico;

    private bool ocultarVisualizarTitulo = false;

    /// <summary>For the XAML compiler, which asks every screen for a constructor without arguments.</summary>
    public ApresentacaoConfiguracaoFertilEletrico() => InitializeComponent(loadXaml: true);

    /// <summary>
    /// apresentacaoConfiguracaoSecao and apresentacaoConfiguracaoGps are not kept, only initialized
    /// at the end. Their ModeloApresentacao must therefore already be set when this constructor
    /// runs, or those calls throw NullReferenceException.
    /// </summary>
    public ApresentacaoConfiguracaoFertilEletrico(Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoAplicativo apresentacaoConfiguracaoDoAplicativoEletrico,
        Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor apresentacaoConfiguracaoFertilMotorEletrico,
        ModuloHidraulico.Calibrar.ApresentacaoTesteCalibracaoHidraulico apresentacaoTesteCalibracaoEletrico,
        Operacao.ApresentacaoListaDeAlarmes apresentacaoListaDeAlarmes,
        ApresentacaoDoseTeoricaEletrico apresentacaoDoseTeoricaEletrico,
        ApresentacaoTesteRPMMaximoEletrico apresentacaoTesteRPMMaximoEletrico,
        ApresentacaoTabelaDeDosesEletrico apresentacaoTabelaDeDosesEletrico,
        ApresentacaoConfiguracaoSecao apresentacaoConfiguracaoSecao,
        ApresentacaoConfiguracaoGps apresentacaoConfiguracaoGps,
        ModeloAplicacaoControladorFertilMotorEletrico modeloAplicacaoControladorFertilMotorEletrico)
    {
        this.apresentacaoConfiguracaoDoAplicativoEletrico = apresentacaoConfiguracaoDoAplicativoEletrico;
        this.apresentacaoConfiguracaoFertilMotorEletrico = apresentacaoConfiguracaoFertilMotorEletrico;
        this.apresentacaoTesteCalibracaoEletrico = apresentacaoTesteCalibracaoEletrico;
        this.apresentacaoDoseTeoricaEletrico = apresentacaoDoseTeoricaEletrico;
        this.apresentacaoTesteRPMMaximoEletrico = apresentacaoTesteRPMMaximoEletrico;
        this.apresentacaoTabelaDeDosesEletrico = apresentacaoTabelaDeDosesEletrico;
        this.apresentacaoListaDeAlarmes = apresentacaoListaDeAlarmes;
        this.modeloAplicacaoControladorFertilMotorEletrico = modeloAplicacaoControladorFertilMotorEletrico;

        // Must run before the menu setup below, because FuncaoShowScreenConfiguracaoAction touches
        // BarraEsquerdaExpander and ContentConfiguracao, the named controls that loading the XAML
        // provides.
        InitializeComponent(loadXaml: true);

        // Adds every button once. The first argument of each entry is the string the menu
        // functions look up, and list order fixes the index stored for that button in
        // menuEsquerdoIndexDictionary.
        ListaBotoesMenuSub.Add(new EstruturaMenus("Navegacao", "Navegação", FertilRecurso.imgNavegacao, FuncaoNavegacao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ConfiguracaoMenu", "Configuração", FertilRecurso.imgConfiguracao, FuncaoConfiguracao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("DadosMenu", "Dados", FertilRecurso.imgDados, FuncaoDados));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Alarmes", "Alarmes", FertilRecurso.imgAlarmes, FuncaoAlarmes));
        ListaBotoesMenuSub.Add(new EstruturaMenus("SistemaSubMenu", "Sistema", FertilRecurso.imgSistema, FuncaoSistema));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Motor", "Motor", FertilRecurso.imgMotor, FuncaoMotor));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Dose", "Dose", FertilRecurso.imgDose, FuncaoDose));
        ListaBotoesMenuSub.Add(new EstruturaMenus("CalibrarSubMenu", "Calibrar", FertilRecurso.imgCalibrar, FuncaoCalibrar));
        ListaBotoesMenuSub.Add(new EstruturaMenus("GPSSubMenu", "GPS", FertilRecurso.imgGPS, FuncaoGPS));
        ListaBotoesMenuSub.Add(new EstruturaMenus("ConfiguracaoDoAplicativo", "Ajustes", FertilRecurso.imgAjustes, FuncaoConfiguracaoDoAplicativo));
        ListaBotoesMenuSub.Add(new EstruturaMenus("RPMMaximo", "RPM Máximo", FertilRecurso.imgRPM, FuncaoRPMMaximo));
        ListaBotoesMenuSub.Add(new EstruturaMenus("TesteDeCalibracao", "Calibração", FertilRecurso.imgCalibracao, FuncaoTesteDeCalibracao));
        ListaBotoesMenuSub.Add(new EstruturaMenus("Tabela", "Tabela", FertilRecurso.imgTabela, FuncaoTabela));
        ListaBotoesMenuSub.Add(new EstruturaMenus("VoltarAoMenuPrincipal", "Voltar", FertilRecurso.imgVoltar, FuncaoVoltarAoMenuPrincipal));

        // Dictionary.Add throws ArgumentException if two buttons share a NomeBotao, so any new
        // button needs a unique name. For example, the first button added gets index 0 and the
        // fourteenth, Voltar, gets 13.
        for (int x = 0; x < ListaBotoesMenuSub.Count; x++)
        {
            menuEsquerdoIndexDictionary.Add(ListaBotoesMenuSub[x].NomeBotao, x);
        }

        // Starts with the pane open and no child screen, then shows the four main-menu buttons.
        // Both steps rely on the buttons and index built above.
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.SemTela);
        FuncaoMenuPrincipal();

        // The controller identity built here is wrapped in a one-element collection for the
        // section screen, while the GPS screen is initialized with the Spreader application
        // identity.
        var identidadeTipoControlador = new IdentidadeTipoControlador(FabricaIdentidadeTipoAplicacao.Fertil, 2);
        apresentacaoConfiguracaoGps.ModeloApresentacao.InicializarConfiguracoesGps(FabricaIdentidadeAplicativo.Spreader);
        apresentacaoConfiguracaoSecao.ModeloApresentacao.InicializarConfiguracaoSecao([identidadeTipoControlador]);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    public bool TelaNavegacaoMapa3D { get; set; }
    public bool TelaNavegacaoMapa2D { get; set; }

    /// <summary>
    /// The setter raises PropertyChanged only when the value actually changes, so repeated
    /// assignments from the menu functions produce no notification. FuncaoMenuPrincipal sets it to
    /// false, and the submenu functions set it to true.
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
    /// Unlike OcultarVisualizarTitulo, this setter raises PropertyChanged on every assignment, even
    /// with the same text. The main menu does not reset it, so it keeps the last submenu's name.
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
    /// Chooses what the content area shows. SemTela, and any value without its own case, opens the
    /// left pane and empties the content. Every other case collapses the pane, leaving it visible,
    /// and places the matching stored child screen; for example, MotorBomba shows the motor
    /// configuration screen.
    /// </summary>
    public void FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas tela)
    {
        switch (tela)
        {
            case OpcoesDeMenuTelas.SemTela:
            default:
                BarraEsquerdaExpander.IsPaneOpen = true;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = null;
                break;
            case OpcoesDeMenuTelas.ConfiguracaoAplicativo:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoConfiguracaoDoAplicativoEletrico;
                break;
            case OpcoesDeMenuTelas.DoseTeorica:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoDoseTeoricaEletrico;
                break;
            case OpcoesDeMenuTelas.RPMMaximo:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoTesteRPMMaximoEletrico;
                break;
            case OpcoesDeMenuTelas.CalibracaoSensor:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoTesteCalibracaoEletrico;
                break;
            case OpcoesDeMenuTelas.AlarmesEnviado:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoTabelaDeDosesEletrico;
                break;
            case OpcoesDeMenuTelas.Alarmes:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoListaDeAlarmes;
                break;
            case OpcoesDeMenuTelas.MotorBomba:
                BarraEsquerdaExpander.IsPaneOpen = false;
                BarraEsquerdaExpander.IsVisible = true;
                ContentConfiguracao.Content = apresentacaoConfiguracaoFertilMotorEletrico;
                break;
        }
    }

    /// <summary>
    /// The name passed must match the property's name for bindings to update, which is why callers
    /// use nameof.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    //Funcoes do menu esquerdo de botoes.
    private void ClearBotoesMenuEsquerdo()
    {
        // Hides every button so each menu function can then show just its own subset. Calling it
        // first is what keeps buttons from the previous menu from staying visible.
        foreach (var botao in ListaBotoesMenuSub)
        {
            botao.IsVisible = false;
        }
    }

    /// <summary>
    /// Shows the main menu: Navegação, Configuração, Dados and Alarmes. It changes only button
    /// visibility and the title flag, so a child screen already in ContentConfiguracao stays shown.
    /// </summary>
    private void FuncaoMenuPrincipal()
    {
        OcultarVisualizarTitulo = false;

        ClearBotoesMenuEsquerdo();

        // Each lookup throws KeyNotFoundException if the string does not match a registered
        // NomeBotao, so renaming a button means updating these strings as well.
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Navegacao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["DadosMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Alarmes"]].IsVisible = true;
    }

    private void FuncaoNavegacao()
    {
        // DynamicInvoke calls the subscribers through reflection with the enum value boxed. An
        // exception thrown by a handler therefore arrives wrapped in TargetInvocationException
        // rather than as thrown.
        ShowScreenAction?.DynamicInvoke(TiposTelas.ApresentacaoNavegacaoFertil2D);
    }

    /// <summary>
    /// Configuração submenu: Sistema, Motor, Dose, Calibrar and GPS, plus Voltar.
    /// </summary>
    private void FuncaoConfiguracao()
    {
        OcultarVisualizarTitulo = true;

        NomeMenuAtual = "Configuração";
        ClearBotoesMenuEsquerdo();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["SistemaSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Motor"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Dose"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["CalibrarSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["GPSSubMenu"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }
    /// <summary>
    /// The Dados submenu has only the Voltar button. It sets the title but places no screen in the
    /// content area.
    /// </summary>
    private void FuncaoDados()
    {
        OcultarVisualizarTitulo = true;

        NomeMenuAtual = "Dados";
        ClearBotoesMenuEsquerdo();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Sistema is reached from Configuração and offers Ajustes. Its Voltar returns straight to the
    /// main menu, not to Configuração.
    /// </summary>
    private void FuncaoSistema()
    {
        OcultarVisualizarTitulo = true;
        NomeMenuAtual = "Sistema";
        ClearBotoesMenuEsquerdo();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["ConfiguracaoDoAplicativo"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Leaf buttons such as Motor keep the current button set and only swap the content area,
    /// collapsing the pane.
    /// </summary>
    private void FuncaoMotor()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.MotorBomba);
    }

    private void FuncaoDose()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.DoseTeorica);
    }

    /// <summary>
    /// Calibrar submenu: RPM Máximo, Calibração and Tabela, each of which opens its screen in the
    /// content area.
    /// </summary>
    private void FuncaoCalibrar()
    {
        OcultarVisualizarTitulo = true;

        NomeMenuAtual = "Calibrar";
        ClearBotoesMenuEsquerdo();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["RPMMaximo"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["TesteDeCalibracao"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["Tabela"]].IsVisible = true;
        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// The GPS submenu likewise shows only Voltar.
    /// </summary>
    private void FuncaoGPS()
    {
        OcultarVisualizarTitulo = true;

        NomeMenuAtual = "GPS";
        ClearBotoesMenuEsquerdo();

        ListaBotoesMenuSub[menuEsquerdoIndexDictionary["VoltarAoMenuPrincipal"]].IsVisible = true;
    }

    /// <summary>
    /// Alarmes sits in the main menu, so pressing it shows the alarm list while the main-menu
    /// buttons stay visible.
    /// </summary>
    private void FuncaoAlarmes()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Alarmes);
    }

    private void FuncaoConfiguracaoDoAplicativo()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.ConfiguracaoAplicativo);
    }

    private void FuncaoRPMMaximo()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.RPMMaximo);
    }

    private void FuncaoTesteDeCalibracao()
    {
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.CalibracaoSensor);
    }

    private void FuncaoTabela()
    {
        // Tabela passes the AlarmesEnviado option, whose case in
        // FuncaoShowScreenConfiguracaoAction shows apresentacaoTabelaDeDosesEletrico.
        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.AlarmesEnviado);
    }

    /// <summary>
    /// Voltar lands on the main menu whatever depth it was pressed from. The content area keeps its
    /// current screen.
    /// </summary>
    private void FuncaoVoltarAoMenuPrincipal()
    {
        FuncaoMenuPrincipal();
    }

    /// <summary>
    /// Uses a plain Invoke with ApresentacaoOpcoesControlador, so a handler's exception propagates
    /// unwrapped; nothing happens if no owner has subscribed.
    /// </summary>
    private void SelecaoAplicacao_Click(object sender, RoutedEventArgs e)
    {
        ShowScreenAction?.Invoke(TiposTelas.ApresentacaoOpcoesControlador);
    }
}
