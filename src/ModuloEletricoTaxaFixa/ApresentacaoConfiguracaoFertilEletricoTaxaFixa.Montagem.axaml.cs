using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens;
using Solribex.Mathematics.Model;
using Point = Avalonia.Point;
using Button = Avalonia.Controls.Button;
using Path = Avalonia.Controls.Shapes.Path;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

/// <summary>
/// Apresentação da tela configuração do módulo eletrico taxa fixa do maquina controlador fertil
/// </summary>
[SuppressMessage("ReSharper", "MissingBlankLines")]
[SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<
    ModeloApresentacaoEletricoTaxaFixa, 
    Void,
    Void>, INotifyPropertyChanged
{
    private static readonly IBrush Preto = new ImmutableSolidColorBrush(0xFF000000);
    private static readonly IBrush Transparente = new ImmutableSolidColorBrush(0x00FFFFFF);
    private static readonly IBrush Branco = new ImmutableSolidColorBrush(0xFFFFFFFF);
    private static readonly IBrush Destaque = new ImmutableSolidColorBrush(0xFF5DE4FF);
    private static readonly IBrush FundoBotao = new ImmutableSolidColorBrush(0xE5141414);
    private static readonly IBrush FundoPressionado = new ImmutableSolidColorBrush(0x155DE4FF);

    private ButtonListExpander BarraEsquerdaExpander = null!;
    private VToggleButton BottaoSistema = null!;
    private VToggleButton BotaoMotor = null!;
    private VToggleButton BotaoDose = null!;
    private VToggleButton BotaoCalibrar = null!;
    private VToggleButton BotaoGPS = null!;
    private VToggleButton BotaoVeiculo = null!;
    private VToggleButton BotaoOperacao = null!;
    private VToggleButton BotaoAlarmes = null!;
    private VToggleButton BotaoRelatorio = null!;
    private VToggleButton BotaoMapaTrabalho = null!;
    private SolribexTabControl BarraSeletorSistema = null!;
    private SolribexTabControl BarraSeletorDose = null!;
    private SolribexTabControl BarraSeletorCalibrar = null!;
    private SolribexTabControl BarraSeletorMotor = null!;
    private SolribexTabControl BarraSeletorOperacao = null!;
    private SolribexTabControl BarraSeletorDados = null!;
    private SolribexTabControl BarraSeletorGPS = null!;
    private SolribexTabControl BarraSeletorVeiculo = null!;
    private SolribexTabItem ConfConfigDoAplicativo = null!;
    private SolribexTabItem ConfInfoDoSistema = null!;
    private SolribexTabItem ConfDoseTeorica = null!;
    private SolribexTabItem ConfConfigDoRpmMaximo = null!;
    private SolribexTabItem ConfCalibracao = null!;
    private SolribexTabItem TabelaDeDoses = null!;
    private SolribexTabItem ConfConfigDoMotorEletrico = null!;
    private SolribexTabItem ConfOperacao = null!;
    private SolribexTabItem ConfRelatorio = null!;
    private SolribexTabItem ConfMapaTrabalho = null!;
    private SolribexTabItem ConfInformacoesGps = null!;
    private SolribexTabItem ConfConfiguracoesGps = null!;
    private SolribexTabItem ConfConfiguracoesDeslocamentoAntenaGps = null!;
    private SolribexTabItem ConfConfiguracoesDeslocamentoImplementoGps = null!;
    private SolribexTabItem ConfConfiguracoesVeiculo = null!;
    private ContentControl ContentConfiguracao = null!;

    /// <inheritdoc />
    [SuppressMessage("ReSharper", "RedundantAssignment")]
    public ApresentacaoConfiguracaoFertilEletricoTaxaFixa()
    {
        ContemplarCodigoModificado = true;

        InitializeComponent();

        BarraEsquerdaExpander.PropertyChanged += BarraEsquerdaExpanderOnPropertyChanged;


#if DEBUG
        TopLevel.GetTopLevel(this)?.AttachDevTools();
#endif
        CarregarPreviewComWorkspace();
    }

    /// <summary>
    /// Faz um gesto de deslisar com um animação para a esquerda;
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMethodReturnValue.Local")]
    private async Task DeslisarParaEsquerda()
    {
        await this.TransicionarParaEsquerda();
    }

    private void Gestos_DesplizarParaEsquerda(object? sender, RoutedEventArgs e)
    {
        _ = DeslisarParaEsquerda();
    }


    private void TrocarTelaSel(object? pSender, string pTelaSel, bool selecionarBarra = true)
    {
        if (ContentConfiguracao.Content is not null)
            if (((UserControl)ContentConfiguracao.Content).Name.Contains(pTelaSel))
                return;

        InformacaoSistema_Click(pSender, null!);

        switch (pTelaSel)
        {
            case "ModuloConfiguracaoMotorEletrico":
                BarraSeletorMotor.IsVisible = true;
                BarraSeletorMotor.UpdateLayout();
                BarraSeletorMotor.Width =
                    BarraSeletorMotor.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorMotor.SelectedIndex = 0;
                ConfConfigDoMotorEletrico.Focus();
                return;

            case "ModuloConfiguracaoDose":
                BarraSeletorDose.IsVisible = true;
                BarraSeletorDose.UpdateLayout();

                BarraSeletorDose.Width
                    = BarraSeletorDose.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorDose.SelectedIndex = 0;
                ConfDoseTeorica.Focus();
                return;

            case "ModuloConfiguracaoCalibracao":
                BarraSeletorCalibrar.IsVisible = true;
                BarraSeletorCalibrar.UpdateLayout();

                BarraSeletorCalibrar.Width = BarraSeletorCalibrar.ContainerFromIndex(0)!
                    .Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorCalibrar.SelectedIndex = 0;
                ConfCalibracao.Focus();
                return;

            case "ModuloConfiguracaoOperacao":
                BarraSeletorOperacao.IsVisible = true;
                BarraSeletorOperacao.UpdateLayout();
                BarraSeletorOperacao.Width =
                    BarraSeletorOperacao.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorOperacao.SelectedIndex = 0;
                ConfOperacao.Focus();
                return;

            case "ModuloConfiguracaoDados":
                BarraSeletorDados.IsVisible = true;
                BarraSeletorDados.UpdateLayout();
                BarraSeletorDados.Width =
                    BarraSeletorDados.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorDados.SelectedIndex = 0;
                ConfRelatorio.Focus();
                return;

            case "ModuloConfiguracaoMapa":
                BarraSeletorGPS.IsVisible = true;
                BarraSeletorGPS.UpdateLayout();
                BarraSeletorGPS.Width =
                    BarraSeletorGPS.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorGPS.SelectedIndex = 0;
                ConfInformacoesGps.Focus();
                break;

            case "ModuloConfiguracaoVeiculo":
                BarraSeletorVeiculo.IsVisible = true;
                BarraSeletorVeiculo.UpdateLayout();
                BarraSeletorVeiculo.Width =
                    BarraSeletorVeiculo.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorVeiculo.SelectedIndex = 0;
                ConfConfiguracoesVeiculo.Focus();
                break;

            case "ModuloConfiguracaoSistema":
                BarraSeletorSistema.IsVisible = true;
                BarraSeletorSistema.UpdateLayout();
                BarraSeletorSistema.Width =
                    BarraSeletorSistema.ContainerFromIndex(0)!.Bounds.Width + 40;

                if (!selecionarBarra) return;
                    
                BarraSeletorSistema.SelectedIndex = 0;
                ConfInfoDoSistema.Focus();
                break;
        }
    }

    private void OcultarBarrasSel()
    {
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorDose.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
    }

    private void InformacaoSistema_Click(object? sender, RoutedEventArgs e)
    {
        ConfInfoDoSistema.Content = new Sistemas.ApresentacaoInformacaoDoSistemaEletricoTaxaFixa();
    }

    private void OcultarOpcoesSistemaconfiguracao()
    {
        ExibirOcultarOpcoesConfiguracao = false;
        ExibirOcultarOpcoesOperacao     = false;
        ExibirOcultarOpcoesDados        = false;
    }

    private void OcultarOpcoesSistemaoperacao()
    {
        ExibirOcultarOpcoesConfiguracao = false;
        ExibirOcultarOpcoesOperacao     = false;
        ExibirOcultarOpcoesDados        = false;
    }

    private void OcultarOpcoesSistemadados()
    {
        ExibirOcultarOpcoesConfiguracao = false;
        ExibirOcultarOpcoesOperacao     = false;
        ExibirOcultarOpcoesDados        = false;
    }

    #region Propriedades

    private bool rcExibirOcultarOpcoesConfiguracao = false;

    public bool ExibirOcultarOpcoesConfiguracao
    {
        get => rcExibirOcultarOpcoesConfiguracao;
        set
        {
            if (rcExibirOcultarOpcoesConfiguracao == value) return;

            {
                if(value is true)
                    OcultarOpcoesSistemaoperacao();
            }

            {
                if(value is true)
                    OcultarOpcoesSistemadados();
            }

            rcExibirOcultarOpcoesConfiguracao = value;

            PropriedadeAlterada();
        }
    }

    private bool rcExibirOcultarOpcoesOperacao = false;

    public bool ExibirOcultarOpcoesOperacao
    {
        get => rcExibirOcultarOpcoesOperacao;
        set
        {
            if (rcExibirOcultarOpcoesOperacao == value) return;

            {
                if(value is true)
                OcultarOpcoesSistemaconfiguracao();
            }

            {
                if (value is true)
                OcultarOpcoesSistemadados();
            }

            rcExibirOcultarOpcoesOperacao = value;

            PropriedadeAlterada();
        }
    }

    private bool rcExibirOcultarOpcoesDados = false;

    public bool ExibirOcultarOpcoesDados
    {
        get => rcExibirOcultarOpcoesDados;
        set
        {
            if (rcExibirOcultarOpcoesDados == value) return;

            {
                if (value is true)
                OcultarOpcoesSistemaconfiguracao();
            }

            {
                if (value is true)
                OcultarOpcoesSistemaoperacao();
            }

            rcExibirOcultarOpcoesDados = value;

            PropriedadeAlterada();
        }
    }

    #endregion


    private void Automacao_OnPressed(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoAutomacao");
    }

    private void BotaoAplicativo_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoAplicativo");
    }

    private void BotaoDose_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoDose");
    }

    private void BotaoCalibrar_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();
       
        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoCalibracao");
    }

    private void BotaoGPS_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoMapa");
    }

    private void BotaoMotor_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoMotorEletrico");
    }

    private void BotaoVeiculo_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();

        TrocarTelaSel(pSender, "ModuloConfiguracaoVeiculo");
    }

    private void  BotaoOperacao_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoOperacao");
    }

    private void BotaoListaDeAlarmes_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();

        ContentConfiguracao.Content = new Operacao.ApresentacaoListaDeAlarmesTaxaFixa();
    }

    private void BotaoDados_OnTapped(object? pSender, RoutedEventArgs pE)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoDados");
    }

    private void BottaoSistemaOnTapped(object? pSender, RoutedEventArgs pRea)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(pSender, "ModuloConfiguracaoSistema", false);
    }

    private void BotaoMapa_OnTapped(object? sender, RoutedEventArgs e)
    {
        OcultarBarrasSel();

        _ = DeslisarParaEsquerda();
            
        TrocarTelaSel(sender, "ModuloConfiguracaoMapa");
    }

    private void BotaoVoltar_OnTapped(object? pSender, RoutedEventArgs pRea)
    {
        OcultarBarrasSel();
            
        _ = DeslisarParaEsquerda();

        ContentConfiguracao.Content = null;
    }

    /// <inheritdoc />
    [SuppressMessage("ReSharper", "RouteValueIsNever")]
    public override async void AbrirTelaModelo()
    {
        RequisitarAlteracaoUi(
            "BottaoSistema",
            ToggleButton.IsCheckedProperty, true,
            typeof(bool?));
    }

    /// <inheritdoc />
    public override async Task LerDados()
    {
            
    }

    /// <inheritdoc />
    public override async Task GravarDados()
    {
            
    }

    /// <inheritdoc />
    public override async Task Revitalizar()
    {
        BarraEsquerdaExpander.PaneLength = 2.8;
    }

    private void BarraEsquerdaExpanderOnPropertyChanged(
        object? pSender,
        AvaloniaPropertyChangedEventArgs pE)
    {
        if (pE.Property == ButtonListExpander.PaneLengthProperty)
            BarraEsquerdaExpander.PaneLength = 2.8;
    }

    /// <summary>
    /// Monta a árvore visual da tela de configuração.
    /// </summary>
    private void InitializeComponent()
    {
        var escopo = new NameScope();
        NameScope.SetNameScope(this, escopo);

        BarraEsquerdaExpander = Registrar(escopo, new ButtonListExpander
        {
            Height = 800,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            Background = new ImmutableSolidColorBrush(0xE6141414),
            ExpandDirection = ButtonExpandDirection.Right,
            OpenLength = 366
        }, "BarraEsquerdaExpander");

        using var streamImagemSistema = AssetLoader.Open(new Uri(
            "avares://Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo/Assets/sistema.png"));
        var imagemSistema = new Bitmap(streamImagemSistema);

        BottaoSistema = CriarBotaoOpcao(escopo, "BottaoSistema", "BtnSistemas", BottaoSistemaOnTapped, "Sistema");
        BottaoSistema.VImageOneHeight = 32;
        BottaoSistema.VImageOneHorizontalAlignment = HorizontalAlignment.Left;
        BottaoSistema.VImageOneMargin = new Thickness(56, 0, 8, 0);
        BottaoSistema.VImageOneVerticalAlignment = VerticalAlignment.Center;
        BottaoSistema.VImageOneWidth = 32;
        BottaoSistema.VNormalImageOne = imagemSistema;
        BottaoSistema.VPressedImageOne = imagemSistema;

        BotaoMotor = CriarBotaoIcone(escopo, "BotaoMotor", "BtnMotor", BotaoMotor_OnTapped, "IconMotor", "Motor");
        BotaoDose = CriarBotaoIcone(escopo, "BotaoDose", "BtnDose", BotaoDose_OnTapped, "IconDose", "Dose");
        BotaoCalibrar = CriarBotaoIcone(escopo, "BotaoCalibrar", "BtnCalibrar", BotaoCalibrar_OnTapped, "IconCalibrar", "Calibrar");
        BotaoGPS = CriarBotaoIcone(escopo, "BotaoGPS", "BtnGPS", BotaoGPS_OnTapped, "IconGps", "GPS");
        BotaoVeiculo = CriarBotaoIcone(escopo, "BotaoVeiculo", "BtnVeiculo", BotaoVeiculo_OnTapped, "IconVeiculo", "Veiculo");

        BotaoOperacao = CriarBotaoIcone(escopo, "BotaoOperacao", "BtnOperacao", BotaoOperacao_OnTapped,
            "IconAjustes", LanguageResourcesFertil.Ajustes);
        BotaoAlarmes = CriarBotaoIcone(escopo, "BotaoAlarmes", "BtnAlarmes", BotaoListaDeAlarmes_OnTapped,
            "IconAlarmes", LanguageResourcesFertil.Alarme);

        BotaoRelatorio = CriarBotaoIcone(escopo, "BotaoRelatorio", "BtnRelatorio", BotaoDados_OnTapped,
            "IconRelatorio", LanguageResourcesFertil.Relatorio);
        BotaoMapaTrabalho = CriarBotaoIcone(escopo, "BotaoMapaTrabalho", "BtnMapaTrabalho", BotaoMapa_OnTapped,
            "IconMapa", LanguageResourcesFertil.Mapa);

        var opcoesConfiguracao = new StackPanel
        {
            Background = Preto,
            ZIndex = 1,
            Children = { BottaoSistema, BotaoMotor, BotaoDose, BotaoCalibrar, BotaoGPS, BotaoVeiculo }
        };
        opcoesConfiguracao.Bind(IsVisibleProperty, new Binding("ExibirOcultarOpcoesConfiguracao"));

        var opcoesOperacao = new StackPanel
        {
            Background = Preto,
            Children = { BotaoOperacao, BotaoAlarmes }
        };
        opcoesOperacao.Bind(IsVisibleProperty, new Binding("ExibirOcultarOpcoesOperacao"));

        var opcoesDados = new StackPanel
        {
            Background = Preto,
            Children = { BotaoRelatorio, BotaoMapaTrabalho }
        };
        opcoesDados.Bind(IsVisibleProperty, new Binding("ExibirOcultarOpcoesDados"));

        var botaoVoltar = new VTextButtonWithLeftIcon
        {
            Width = 284,
            Height = 80,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Bottom,
            VFontSize = 28,
            VFontWeight = FontWeight.Bold,
            VIconHeight = 32,
            VIconHorizontalAlignment = HorizontalAlignment.Left,
            VIconMargin = new Thickness(21.5, 0, 0, 0),
            VIconNormalForeground = Destaque,
            VIconPressedForeground = Destaque,
            VIconVerticalAlignment = VerticalAlignment.Center,
            VIconWidth = 32,
            VNormalBackground = Transparente,
            VNormalForeground = Branco,
            VPadding = new Thickness(5),
            VPressedBackground = FundoPressionado,
            VPressedForeground = Branco,
            VText = LanguageResourcesFertil.Voltar,
            VTextHorizontalAlignment = HorizontalAlignment.Left,
            VTextMargin = new Thickness(96, 0, 0, 5),
            VTextVerticalAlignment = VerticalAlignment.Center
        };
        botaoVoltar.Tapped += BotaoVoltar_OnTapped;
        botaoVoltar.Bind(VTextButtonWithLeftIcon.VNormalIconProperty, botaoVoltar.GetResourceObservable("IconVoltar"));
        botaoVoltar.Bind(VTextButtonWithLeftIcon.VPressedIconProperty, botaoVoltar.GetResourceObservable("IconVoltar"));

        var opcoesMenu = new Grid
        {
            Children =
            {
                new StackPanel
                {
                    Children =
                    {
                        CriarCabecalhoMenu("ComandoExibirOpcoesMenuConfiguracao", "IconConfiguracao", "Configuração"),
                        opcoesConfiguracao,
                        CriarCabecalhoMenu("ComandoExibirOpcoesMenuOperacao", "IconOperacao", LanguageResourcesFertil.Operacao),
                        opcoesOperacao,
                        CriarCabecalhoMenu("ComandoExibirOpcoesMenuDados", "IconDados", LanguageResourcesFertil.Dados),
                        opcoesDados
                    }
                },
                botaoVoltar
            }
        };
        opcoesMenu.Bind(IsVisibleProperty, new Binding("IsExpanded")
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(ButtonListExpander)
            },
            Mode = BindingMode.OneWay
        });
        BarraEsquerdaExpander.Items.Add(opcoesMenu);

        ConfConfigDoAplicativo = CriarAba(escopo, "ConfConfigDoAplicativo", LanguageResourcesFertil.ConfiguracaoAplicativo, 48);
        ConfInfoDoSistema = CriarAba(escopo, "ConfInfoDoSistema", LanguageResourcesFertil.InformacaoSistema, 48);
        ConfDoseTeorica = CriarAba(escopo, "ConfDoseTeorica", LanguageResourcesFertil.DoseTeorica, 48);
        ConfConfigDoRpmMaximo = CriarAba(escopo, "ConfConfigDoRpmMaximo", LanguageResourcesFertil.TesteRPMMáximo, 48);
        ConfCalibracao = CriarAba(escopo, "ConfCalibracao", LanguageResourcesFertil.TesteCalibracao, 48);
        TabelaDeDoses = CriarAba(escopo, "TabelaDeDoses", "Tabela de Doses", 48);
        ConfConfigDoMotorEletrico = CriarAba(escopo, "ConfConfigDoMotorEletrico", LanguageResourcesFertil.ConfiguracaoMotorEletrico, 48);
        ConfOperacao = CriarAba(escopo, "ConfOperacao", LanguageResourcesFertil.Operacao, 48);
        ConfRelatorio = CriarAba(escopo, "ConfRelatorio", LanguageResourcesFertil.Relatorio, 48);
        ConfMapaTrabalho = CriarAba(escopo, "ConfMapaTrabalho", LanguageResourcesFertil.MapaTrabalho, 48);
        ConfInformacoesGps = CriarAba(escopo, "ConfInformacoesGps", LanguageResourcesFertil.Informacoes, 24);
        ConfConfiguracoesGps = CriarAba(escopo, "ConfConfiguracoesGps", LanguageResourcesFertil.Configuracao, 24);
        ConfConfiguracoesDeslocamentoAntenaGps = CriarAba(escopo, "ConfConfiguracoesDeslocamentoAntenaGps",
            "Deslocamento da Antena", 24);
        ConfConfiguracoesDeslocamentoImplementoGps = CriarAba(escopo, "ConfConfiguracoesDeslocamentoImplementoGps",
            "Deslocamento do Implemento", 24);
        ConfConfiguracoesVeiculo = CriarAba(escopo, "ConfConfiguracoesVeiculo", LanguageResourcesFertil.Configuracao, 48);

        BarraSeletorSistema = Registrar(escopo, new SolribexTabControl(), "BarraSeletorSistema");
        BarraSeletorDose = Registrar(escopo, new SolribexTabControl(), "BarraSeletorDose");
        BarraSeletorCalibrar = Registrar(escopo, new SolribexTabControl(), "BarraSeletorCalibrar");
        BarraSeletorMotor = Registrar(escopo, new SolribexTabControl(), "BarraSeletorMotor");
        BarraSeletorOperacao = Registrar(escopo, new SolribexTabControl(), "BarraSeletorOperacao");
        BarraSeletorDados = Registrar(escopo, new SolribexTabControl(), "BarraSeletorDados");
        BarraSeletorGPS = Registrar(escopo, new SolribexTabControl(), "BarraSeletorGPS");
        BarraSeletorVeiculo = Registrar(escopo, new SolribexTabControl(), "BarraSeletorVeiculo");

        var barraLateral = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            ZIndex = 5,
            Children =
            {
                BarraEsquerdaExpander,
                EnvolverBarraSeletor(BarraSeletorSistema, SolribexTabControl_BarraSeletorSistema,
                    ConfConfigDoAplicativo, ConfInfoDoSistema),
                EnvolverBarraSeletor(BarraSeletorDose, SolribexTabControl_BarraSeletorDose,
                    ConfDoseTeorica),
                EnvolverBarraSeletor(BarraSeletorCalibrar, SolribexTabControl_BarraSeletorCalibrar,
                    ConfConfigDoRpmMaximo, ConfCalibracao, TabelaDeDoses),
                EnvolverBarraSeletor(BarraSeletorMotor, SolribexTabControl_BarraSeletorMotor,
                    ConfConfigDoMotorEletrico),
                EnvolverBarraSeletor(BarraSeletorOperacao, SolribexTabControl_BarraSeletorOperacao,
                    ConfOperacao),
                EnvolverBarraSeletor(BarraSeletorDados, SolribexTabControl_BarraSeletorDados,
                    ConfRelatorio, ConfMapaTrabalho),
                EnvolverBarraSeletor(BarraSeletorGPS, SolribexTabControl_BarraSeletorGPS,
                    ConfInformacoesGps, ConfConfiguracoesGps,
                    ConfConfiguracoesDeslocamentoAntenaGps, ConfConfiguracoesDeslocamentoImplementoGps),
                EnvolverBarraSeletor(BarraSeletorVeiculo, SolribexTabControl_BarraSeletorVeiculo,
                    ConfConfiguracoesVeiculo)
            }
        };

        ContentConfiguracao = Registrar(escopo, new ContentControl { ZIndex = 0 }, "ContentConfiguracao");

        Content = new Viewbox
        {
            Stretch = Stretch.Uniform,
            Child = new Grid
            {
                Width = 1280,
                Height = 800,
                Background = Preto,
                Children =
                {
                    new Grid
                    {
                        Children = { barraLateral, ContentConfiguracao }
                    }
                }
            }
        };

        escopo.Complete();
    }

    private static T Registrar<T>(NameScope escopo, T controle, string nome) where T : StyledElement
    {
        controle.Name = nome;
        escopo.Register(nome, controle);
        return controle;
    }

    private static Binding BindingDaTela(string caminho) => new(caminho)
    {
        RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
        {
            AncestorType = typeof(ApresentacaoConfiguracaoFertilEletricoTaxaFixa)
        }
    };

    private Border CriarCabecalhoMenu(string comando, string chaveIcone, string titulo)
    {
        var gradiente = new LinearGradientBrush
        {
            StartPoint = new RelativePoint(0, 1, RelativeUnit.Relative),
            EndPoint = new RelativePoint(1, 1, RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(Color.FromUInt32(0x00FFFFFF), 0),
                new GradientStop(Color.FromUInt32(0x00FFFFFF), 0.1),
                new GradientStop(Color.FromUInt32(0xFF5DE4FF), 1)
            }
        };

        var botao = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            VerticalContentAlignment = VerticalAlignment.Center,
            Background = FundoBotao,
            Content = new Grid
            {
                ColumnDefinitions = new ColumnDefinitions("30,Auto"),
                Children =
                {
                    new Path
                    {
                        Height = 35,
                        Margin = new Thickness(0, 5, 25, 0),
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Center,
                        Data = this.FindResource(chaveIcone) as Geometry,
                        Fill = Destaque,
                        Stretch = Stretch.UniformToFill,
                        UseLayoutRounding = true
                    },
                    new TextBlock
                    {
                        [Grid.ColumnProperty] = 1,
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Center,
                        FontFamily = new FontFamily("Roboto"),
                        FontSize = 35,
                        Foreground = Destaque,
                        Text = titulo
                    }
                }
            }
        };
        botao.Bind(Button.CommandProperty, BindingDaTela(comando));

        return new Border
        {
            Height = 70,
            Margin = new Thickness(0, 0.5, 0, 0.5),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Background = Transparente,
            BorderThickness = new Thickness(0, 0, 0, 1),
            BorderBrush = gradiente,
            Child = botao
        };
    }

    private static VToggleButton CriarBotaoOpcao(
        NameScope escopo,
        string nome,
        string propriedadeMarcado,
        EventHandler<TappedEventArgs> aoTocar,
        string texto)
    {
        var botao = Registrar(escopo, new VToggleButton
        {
            Width = 284,
            Height = 80,
            HorizontalAlignment = HorizontalAlignment.Left,
            VButtonEffect = VButtonEffects.Ripple,
            VFontSize = 28,
            VFontWeight = FontWeight.Bold,
            VNormalBackground = Transparente,
            VNormalForeground = Branco,
            VPressedBackground = FundoPressionado,
            VPressedForeground = Branco,
            VText = texto,
            VTextHorizontalAlignment = HorizontalAlignment.Left,
            VTextMargin = new Thickness(96, 0, 0, 5),
            VTextVerticalAlignment = VerticalAlignment.Center
        }, nome);

        botao.Bind(ToggleButton.IsCheckedProperty, BindingDaTela(propriedadeMarcado));
        botao.Tapped += aoTocar;

        return botao;
    }

    private static VToggleButton CriarBotaoIcone(
        NameScope escopo,
        string nome,
        string propriedadeMarcado,
        EventHandler<TappedEventArgs> aoTocar,
        string chaveIcone,
        string texto)
    {
        var botao = CriarBotaoOpcao(escopo, nome, propriedadeMarcado, aoTocar, texto);

        botao.VIconNormalForeground = Destaque;
        botao.VIconOneHeight = 32;
        botao.VIconOneHorizontalAlignment = HorizontalAlignment.Left;
        botao.VIconOneMargin = new Thickness(48, 0, 8, 0);
        botao.VIconOneVerticalAlignment = VerticalAlignment.Center;
        botao.VIconOneWidth = 32;
        botao.VIconPressedForeground = Destaque;
        botao.VPadding = new Thickness(5);
        botao.Bind(VToggleButton.VNormalIconOneProperty, botao.GetResourceObservable(chaveIcone));
        botao.Bind(VToggleButton.VPressedIconOneProperty, botao.GetResourceObservable(chaveIcone));

        return botao;
    }

    private static SolribexTabItem CriarAba(NameScope escopo, string nome, object cabecalho, double margemHorizontal)
        => Registrar(escopo, new SolribexTabItem
        {
            Height = 70,
            Padding = new Thickness(margemHorizontal, 6, margemHorizontal, 10),
            VerticalContentAlignment = VerticalAlignment.Bottom,
            Header = cabecalho
        }, nome);

    private static Grid EnvolverBarraSeletor(
        SolribexTabControl barra,
        EventHandler<SelectionChangedEventArgs> aoSelecionar,
        params SolribexTabItem[] abas)
    {
        barra.HorizontalAlignment = HorizontalAlignment.Left;
        barra.VerticalAlignment = VerticalAlignment.Bottom;
        barra.IsVisible = false;
        barra.SelectionChanged += aoSelecionar;

        foreach (var aba in abas)
            barra.Items.Add(aba);

        return new Grid
        {
            Margin = new Thickness(-182, -100, 0, 0),
            VerticalAlignment = VerticalAlignment.Top,
            Children = { barra }
        };
    }

}
