/*
 * Builds the hydraulic navigation screen's control tree in code: a fixed 1280 by 736 grid inside a
 * Viewbox, with a 110-high top bar and a 626-high work area holding the map and floating overlays.
 * Icons and the section-margin converter are registered as deferred resources first. Each Criar*
 * builder then creates its controls, stores them in the internal fields, binds them to the data
 * context or to an ancestor of this control type, and wires their events to the handlers in the
 * event part of this partial class. Finally the named controls are registered in a new name scope.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Media.Immutable;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.ProgressBars;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Cadastro.DominioMapas.Mensagens;
using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Presentation.Controls.Media;
using Solribex.Presentation.Mapping;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Frames;
using Avalonia.Media;
using Avalonia;
using Avalonia.Layout;
using Solribex.Apresentacao.Avalonia.Structs;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens;
using Solribex.Mathematics.Model.Geographic;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;

public partial class ApresentacaoNavegacaoFertil2DHidraulico : INotifyPropertyChanged
{
    /// <summary>
    /// Base address for CarregarImagem: the relative image paths are resolved against it, and by
    /// standard URI rules a path such as "/../Assets/icone_rendimento.png" starts from the root of
    /// the avares authority and drops the "..", ending in the Assets folder at the assembly root.
    /// </summary>
    private const string EnderecoLayout =
        "avares://Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo/ModuloHidraulico/ModuloPrincipal/ApresentacaoNavegacaoFertil2DHidraulico.axaml";

    /// <summary>
    /// The builder methods assign these fields as they create each control; the controls that
    /// InitializeComponent registers by name must be assigned before that step.
    /// </summary>
    internal ButtonContentExpander ExpanderSupEsquerdo;
    internal GroupButton RbDoseUm;
    internal GroupButton RbDoseDois;
    internal GroupButton RbDoseTres;
    internal VToggleButton BotaoCorteAutomatico;
    internal Label LbPointFps;
    internal CustomButton powerButton;
    internal MapaShapeMaquinaUISkia MapaShapeMaquinaUiComponent;
    internal InformationFrame Frame1;
    internal InformationFrame Frame2;
    internal InformationFrame Frame3;
    internal InformationFrame Frame4;
    internal VIndicatorBarWithPercentage IndicadorBar1;
    internal VIndicatorBarWithDynamicColor IndicadorBar2;
    internal ButtonContentExpander MenuVistaExpander;
    internal ItemsControl ListaSecoe;
    internal Carousel Paginas;
    internal Solribex.Apresentacao.Avalonia.Expanders.VExpander Panel1;
    internal Solribex.Apresentacao.Avalonia.Expanders.VExpander Panel2;

    /// <summary>
    /// The order matters: the deferred resources come first because Recurso looks icons up at once
    /// during building, the builders then fill the fields in the order the children are added, and
    /// the name scope comes last because it reads each control's Name, which must be set and
    /// distinct. Complete closes the scope to further registrations. The Viewbox scales the
    /// fixed-size grid to the space available.
    /// </summary>
    private void InitializeComponent()
    {
        AdicionarRecursos();

        var grade = new Grid
        {
            Background = Pincel(0xFF040404),
            Height = 736,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            RowDefinitions = new RowDefinitions("110,626"),
            VerticalAlignment = VerticalAlignment.Stretch,
            Width = 1280
        };
        grade.Children.Add(CriarBarraSuperior());
        grade.Children.Add(CriarPainelCorteAutomatico());
        grade.Children.Add(CriarRotuloFps());
        grade.Children.Add(CriarPainelLigar());
        grade.Children.Add(CriarMapa());
        grade.Children.Add(CriarPainelInformacoes());
        grade.Children.Add(CriarMenuVista());
        grade.Children.Add(CriarListaSecoes());

        Content = new Viewbox { Child = grade };

        var escopo = new NameScope();
        foreach (var controle in new StyledElement[]
                 {
                     ExpanderSupEsquerdo, RbDoseUm, RbDoseDois, RbDoseTres, BotaoCorteAutomatico, LbPointFps,
                     powerButton, MapaShapeMaquinaUiComponent, Frame1, Frame2, Frame4, Frame3, IndicadorBar1,
                     IndicadorBar2, MenuVistaExpander, ListaSecoe
                 })
        {
            escopo.Register(controle.Name!, controle);
        }

        NameScope.SetNameScope(this, escopo);
        escopo.Complete();
    }

    private void AdicionarRecursos()
    {
        // The cast is needed because AddDeferred belongs to ResourceDictionary; each entry stores
        // a factory, and the converter or geometry is only created on the first lookup of its key.
        var recursos = (ResourceDictionary)Resources;
        // Keys must match the lookups exactly, including the mixed spellings "IconeVistaAberto"
        // and "IconVistaFechada" used by CriarMenuVista; a key spelled differently finds no
        // resource.
        recursos.AddDeferred("ItemMarginConverter", _ => CriarItemMarginConverter());
        recursos.AddDeferred("IconDados", _ => CriarIconDados());
        recursos.AddDeferred("IconPower", _ => CriarIconPower());
        recursos.AddDeferred("IconeVistaAberto", _ => CriarIconeVistaAberto());
        recursos.AddDeferred("IconVistaFechada", _ => CriarIconVistaFechada());
        recursos.AddDeferred("IconZoomIn", _ => CriarIconZoomIn());
        recursos.AddDeferred("IconZoomOut", _ => CriarIconZoomOut());
        recursos.AddDeferred("IconPerspectiva", _ => CriarIconPerspectiva());
        recursos.AddDeferred("IconOpcoesFechado", _ => CriarIconOpcoesFechado());
        recursos.AddDeferred("IconOpcoesAberto", _ => CriarIconOpcoesAberto());
        recursos.AddDeferred("IconConfiguracao", _ => CriarIconConfiguracao());
        recursos.AddDeferred("IconOperacao", _ => CriarIconOperacao());
        recursos.AddDeferred("IconTanque", _ => CriarIconTanque());
        recursos.AddDeferred("IconDose", _ => CriarIconDose());
        recursos.AddDeferred("IconCorte", _ => CriarIconCorte());
    }

    private Grid CriarBarraSuperior()
    {
        // The six column widths add up to the grid's 1280 width: 110 for the options menu, 696 for
        // the dose buttons and 218 for the tachometer, with the 170, 62 and 24 columns left empty.
        var barra = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("110,170,696,62,218,24"),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch
        };
        Grid.SetRow(barra, 0);

        // ZIndex 1 draws this panel above the other children of the bar.
        var painelOpcoes = new StackPanel { Orientation = Orientation.Horizontal, ZIndex = 1 };
        Grid.SetColumn(painelOpcoes, 0);
        // The options menu expands to the right from its 110-wide column; its IsExpanded follows
        // ExibirMenuSupEsquerdo on the nearest ancestor of this control type in the visual tree,
        // the flag the close timer clears. Its three buttons open the configuration, tank and data
        // screens, the first with a larger icon.
        ExpanderSupEsquerdo = CriarExpansor(
            "ExpanderSupEsquerdo",
            0xB2000000,
            "IconOpcoesAberto",
            "IconOpcoesFechado",
            VinculoAncestral("ExibirMenuSupEsquerdo", TreeType.Visual),
            CriarPainelBotoes(
                VerticalAlignment.Center,
                CriarBotaoMenu("IconConfiguracao", 80, BotaoConfiguracao_OnTapped),
                CriarBotaoMenu("IconTanque", 50, BotaoTanque_OnTapped),
                CriarBotaoMenu("IconDados", 50, BotaoDados_OnTapped)));
        painelOpcoes.Children.Add(ExpanderSupEsquerdo);
        barra.Children.Add(painelOpcoes);

        // The 676-wide dose panel sits centred in the 696-wide column and lays the three dose
        // buttons out side by side, each in its own StackPanel with a right margin of 40.
        var painelDoses = new StackPanel
        {
            Height = 110,
            HorizontalAlignment = HorizontalAlignment.Center,
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Center,
            Width = 676
        };
        Grid.SetColumn(painelDoses, 2);

        // Each button's checked state follows its ancestor flag, such as DoseUmSelecionada, and
        // its text the configured dose; a tap runs ComandoSelecionarDose through the handler
        // passed. Only the first button gets the larger font and only the other two a black
        // pointer-over icon colour.
        RbDoseUm = CriarBotaoDose("RbDoseUm", 1, "DoseUmSelecionada", "ModeloAplicacao.Configuracao.DoseUm", ComandoDoseUm_Tapped);
        RbDoseUm.VFontSize = 24;
        RbDoseDois = CriarBotaoDose("RbDoseDois", 3, "DoseDoisSelecionada", "ModeloAplicacao.Configuracao.DoseDois", ComandoDoseDois_Tapped);
        RbDoseDois.VPointeroverIconForeground = Pincel(0xFF000000);
        RbDoseTres = CriarBotaoDose("RbDoseTres", 5, "DoseTresSelecionada", "ModeloAplicacao.Configuracao.DoseTres", ComandoDoseTres_Tapped);
        RbDoseTres.VPointeroverIconForeground = Pincel(0xFF000000);

        painelDoses.Children.Add(CriarMolduraDose(RbDoseUm));
        painelDoses.Children.Add(CriarMolduraDose(RbDoseDois));
        painelDoses.Children.Add(CriarMolduraDose(RbDoseTres));
        barra.Children.Add(painelDoses);

        // MaxValor 50 and Scale 6 are fixed here, while the minimum and maximum limits follow the
        // configured speeds and the value follows the GPS speed.
        var tacometro = new TachometerUI { MaxValor = 50f, Scale = 6f, Width = 218 };
        Grid.SetColumn(tacometro, 4);
        tacometro.Bind(TachometerUI.MaxLimitProperty, Vinculo("ModeloAplicacao.Configuracao.VelocidadeMaxima", BindingMode.OneWay));
        tacometro.Bind(TachometerUI.MinLimitProperty, Vinculo("ModeloAplicacao.Configuracao.VelocidadeMinima", BindingMode.OneWay));
        // GPS speed passes through KilometerPerHourToFloatConverter before reaching the dial's
        // value.
        tacometro.Bind(TachometerUI.ValorProperty,
            new Binding("ModeloAplicacao.Posicionamento.Gps.Velocidade", BindingMode.OneWay)
            {
                Converter = ConvertersFertil.KilometerPerHourToFloatConverter
            });
        barra.Children.Add(tacometro);

        return barra;
    }

    private StackPanel CriarPainelCorteAutomatico()
    {
        // Sits at the top right of the work row, above the map through ZIndex 1.
        var painel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
            ZIndex = 1
        };
        Grid.SetRow(painel, 1);

        BotaoCorteAutomatico = new VToggleButton
        {
            Name = "BotaoCorteAutomatico",
            Height = 86,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 10, 20, 0),
            Padding = new Thickness(0),
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(100),
            VFontSize = 32,
            VFontWeight = FontWeight.Bold,
            VIconNormalForeground = Pincel(0xFFE20613),
            VIconOneHeight = 32,
            VIconOneHorizontalAlignment = HorizontalAlignment.Left,
            VIconOneMargin = new Thickness(35, 6.5, 0, 0),
            VIconOneVerticalAlignment = VerticalAlignment.Center,
            VIconOneWidth = 32,
            VIconPressedForeground = Pincel(0xFF76FD9E),
            VNormalBackground = Pincel(0xFFFFA3A7),
            VNormalBorderBrush = Pincel(0xFFE20613),
            VNormalForeground = Pincel(0xFFE20613),
            VPressedBackground = Pincel(0xFF323232),
            VPressedBorderBrush = Pincel(0xFF76FD9E),
            VPressedForeground = Pincel(0xFF76FD9E),
            VTextChecked = LanguageResourcesFertil.Auto,
            VTextHorizontalAlignment = HorizontalAlignment.Right,
            VTextMargin = new Thickness(0, 0, 35, 0),
            VTextUnchecked = "Auto",
            VTextVerticalAlignment = VerticalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Top,
            Width = 190,
            ZIndex = 1
        };
        // The command does the switching; IsChecked is bound OneWay, so the shown state is read
        // from the model's CorteAutomatico and never written back to it.
        BotaoCorteAutomatico.Bind(Button.CommandProperty, Vinculo("ModeloAplicacao.ComandoCorteAutomatico"));
        BotaoCorteAutomatico.Bind(ToggleButton.IsCheckedProperty, Vinculo("ModeloAplicacao.CorteAutomatico", BindingMode.OneWay));
        // Both the normal and the pressed icon track the IconCorte resource, so only the colours
        // set above tell the two states apart.
        VincularIcone(BotaoCorteAutomatico, VToggleButton.VNormalIconOneProperty, "IconCorte");
        VincularIcone(BotaoCorteAutomatico, VToggleButton.VPressedIconOneProperty, "IconCorte");
        painel.Children.Add(BotaoCorteAutomatico);

        return painel;
    }

    private Label CriarRotuloFps()
    {
        // No content or binding is set here; the label is registered in the name scope as
        // LbPointFps and placed near the bottom right, 150 above the bottom edge.
        LbPointFps = new Label
        {
            Name = "LbPointFps",
            FontSize = 28,
            FontWeight = FontWeight.Bold,
            Foreground = Pincel(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 0, 15, 150),
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1
        };
        Grid.SetRow(LbPointFps, 1);
        return LbPointFps;
    }

    private StackPanel CriarPainelLigar()
    {
        // Bottom right of the work row, 15 from the right and 20 from the bottom, below the FPS
        // label's 150 offset.
        var painel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 0, 15, 20),
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1
        };
        Grid.SetRow(painel, 1);

        // Unlike the icons bound through VincularIcone, both power icons are looked up once with
        // Recurso while the button is built, so a later change to IconPower is not picked up.
        powerButton = new CustomButton
        {
            Name = "powerButton",
            CbBorderBrushChecked = Pincel(0xFF76FD9E),
            CbBorderBrushUnchecked = Pincel(0xFFE20613),
            CheckedBackground = Pincel(0xFF323232),
            CheckedIcon = Recurso("IconPower"),
            Height = 120,
            IconForegroundChecked = Pincel(0xFF76FD9E),
            IconForegroundUnchecked = Pincel(0xFFE20613),
            IconHeight = 88,
            IconWidth = 80,
            ToggleBorderThickness = new Thickness(2),
            ToggleButtonCornerRadius = new CornerRadius(100),
            ToggleHorizontalAlignment = HorizontalAlignment.Stretch,
            ToggleVerticalAlignment = VerticalAlignment.Stretch,
            UncheckedBackground = Pincel(0xFFFFA3A7),
            UncheckedIcon = Recurso("IconPower"),
            Width = 120
        };
        // The command comes from the data context's ComandoLigar while IsChecked follows
        // ModeloAplicacao.Ligado with the property's default mode; the Tapped handler closes an
        // open motor-stopped popup once the button is checked.
        powerButton.Bind(CustomButton.CommandProperty, Vinculo("ComandoLigar"));
        powerButton.Bind(CustomButton.IsCheckedProperty, Vinculo("ModeloAplicacao.Ligado"));
        powerButton.Tapped += BotaoPowerTapped;
        painel.Children.Add(powerButton);

        return painel;
    }

    private Border CriarMapa()
    {
        // The KD-tree settings and the two false flags are fixed here; everything the map draws
        // comes from the bindings below.
        MapaShapeMaquinaUiComponent = new MapaShapeMaquinaUISkia
        {
            Name = "MapaShapeMaquinaUiComponent",
            DistanciaMaximaKdTreeEmMetros = 500,
            DistanciaUpdateKdTreeEmMetros = 30,
            InvalidateDrawBoolean = false,
            QuantidadeMaximaGeometriasKdTree = 1000,
            UpdateSelectedVehicleStatus = false
        };

        var mapa = MapaShapeMaquinaUiComponent;
        // Shape collections, GPS heading and position and the selected-lines flag come from
        // ModeloAplicacao; devices, vehicles and implements from ModeloMapa; navigation and
        // perspective modes from the data context itself. Bindings without an explicit mode use
        // each property's default.
        mapa.Bind(MapaShapeMaquinaUISkia.ColecaoDeInformacaoShapeLinhaMutableProperty,
            Vinculo("ModeloAplicacao.ColecaoDeInformacaoShapeLinha", BindingMode.OneWay));
        mapa.Bind(MapaShapeMaquinaUISkia.ColecaoDeInformacaoShapePoligonoMutableProperty,
            Vinculo("ModeloAplicacao.ColecaoDeInformacaoShapePoligono", BindingMode.OneWay));
        mapa.Bind(MapaShapeMaquinaUISkia.ColecaoDeInformacaoShapePontoMutableProperty,
            Vinculo("ModeloAplicacao.ColecaoDeInformacaoShapePonto", BindingMode.OneWay));
        mapa.Bind(MapaShapeMaquinaUISkia.DispositivosTrabalhandoPorAplicacaoProperty,
            Vinculo("ModeloMapa.Aplicacao.DispositivosTrabalhandoPorAplicacao"));
        mapa.Bind(MapaShapeMaquinaUISkia.ImplementsProperty,
            Vinculo("ModeloMapa.Controladores.Implementos", BindingMode.OneWay));
        mapa.Bind(MapaShapeSkia.NavigationModeProperty, Vinculo("ModoNavegacao", BindingMode.OneWay));
        mapa.Bind(MapaShapeSkia.PerspectiveModeProperty, Vinculo("ModoPerspectiva", BindingMode.OneWay));
        mapa.Bind(MapaShapeMaquinaUISkia.SelectedVehicleProperty,
            Vinculo("ModeloMapa.Dispositivos.Selecionado", BindingMode.OneWay));
        mapa.Bind(MapaShapeSkia.SelectedVehicleGpsHeadingProperty,
            Vinculo("ModeloAplicacao.Posicionamento.Gps.Direcao"));
        mapa.Bind(MapaShapeSkia.SelectedVehiclePosicaoGpsProperty,
            Vinculo("ModeloAplicacao.Posicionamento.Gps.Posicao"));
        mapa.Bind(MapaShapeMaquinaUISkia.SetUpdateSelectedVehicleFloorLinesProperty,
            Vinculo("ModeloAplicacao.AtualizarLinhasVeiculoSelecionado"));
        mapa.Bind(MapaShapeMaquinaUISkia.VeiculosProperty,
            Vinculo("ModeloMapa.Dispositivos.Veiculos", BindingMode.OneWay));

        // The map's Border has no ZIndex, so the overlays given ZIndex 1 still draw above it
        // although it is added to the grid after them.
        var moldura = new Border { Background = Pincel(0xFF222222), Child = mapa };
        Grid.SetRow(moldura, 1);
        return moldura;
    }

    private StackPanel CriarPainelInformacoes()
    {
        // Left column of floating information, 601 high, above the map through ZIndex 1.
        var painel = new StackPanel
        {
            Height = 601,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            ZIndex = 1
        };
        Grid.SetRow(painel, 1);

        // Each frame binds one work or controller value; "{0:F2}" shows two decimals, so an area
        // of 12.5 reads "12.50" next to its unit.
        Frame1 = CriarQuadroInformacao(
            "Frame1",
            new Binding("ModeloAplicacao.Trabalho.AreaPercorrida", BindingMode.OneWay) { StringFormat = "{0:F2}" },
            "/../Assets/icone_area_percorrida.png",
            InformationFrame_Tapped_1,
            LanguageResourcesFertil.AreaPercorrida,
            "ha");
        // Worked time is turned into text by SecondToHourToStringConverter instead of a format
        // string.
        Frame2 = CriarQuadroInformacao(
            "Frame2",
            new Binding("ModeloAplicacao.Trabalho.TempoTrabalhado", BindingMode.OneWay)
            {
                Converter = ConvertersFertil.SecondToHourToStringConverter
            },
            "/../Assets/icone_tempo_trabalhado.png",
            InformationFrame_Tapped_2,
            LanguageResourcesFertil.TempoTrabalhado,
            "hr");
        Frame4 = CriarQuadroInformacao(
            "Frame4",
            new Binding("ModeloAplicacao.Controlador.Rpm", BindingMode.OneWay) { StringFormat = "{0:F2}" },
            "/../Assets/icone_velocimetro.png",
            InformationFrame_Tapped_4,
            "RPM Atual",
            "RPM");
        Frame3 = CriarQuadroInformacao(
            "Frame3",
            new Binding("ModeloAplicacao.Trabalho.Rendimento", BindingMode.OneWay) { StringFormat = "{0:F2}" },
            "/../Assets/icone_rendimento.png",
            InformationFrame_Tapped_3,
            LanguageResourcesFertil.Rendimento,
            "ha/h");
        Frame3.Foreground = Pincel(0xFFFFFFFF);

        // The frames are stacked in the order 1, 2, 4, 3, so the RPM frame appears third, above
        // Frame3.
        var quadros = new StackPanel();
        quadros.Children.Add(Frame1);
        quadros.Children.Add(Frame2);
        quadros.Children.Add(Frame4);
        quadros.Children.Add(Frame3);
        painel.Children.Add(quadros);

        // The tank bar runs from 0 to 100 and shows ModeloAplicacao.NivelTanque; tapping it
        // restarts the menu close timer.
        IndicadorBar1 = new VIndicatorBarWithPercentage
        {
            Name = "IndicadorBar1",
            VBackBarColor = Pincel(0x66BC9964),
            VBarHeight = 30,
            VBarMaximumValue = 100,
            VBarMinimumValue = 0,
            VBarTextFontSize = 24,
            VBarTextForeground = Pincel(0xFF000000),
            VContentHeight = 40,
            VContentWidth = 200,
            VDescriptionFontSize = 20,
            VDescriptionText = LanguageResourcesFertil.Tanque,
            VFrontBarColor = Pincel(0xFFBC9964),
            VHeaderHeight = 40,
            VHeaderWidth = 200,
            VOpenHeaderSize = 40,
            VShouldAnimate = true
        };
        IndicadorBar1.Tapped += VIndicatorBarWithPercentage_Tapped_4;
        IndicadorBar1.Bind(VIndicatorBarWithPercentage.VBarValueProperty, Vinculo("ModeloAplicacao.NivelTanque"));
        painel.Children.Add(IndicadorBar1);

        // The real-dose bar gets both the real and the theoretical dose, plus the limits 5 and 10
        // as VMidTaxLimit and VCriticalTaxLimit; no minimum or maximum is set on it.
        IndicadorBar2 = new VIndicatorBarWithDynamicColor
        {
            Name = "IndicadorBar2",
            HorizontalAlignment = HorizontalAlignment.Left,
            VBarHeight = 30,
            VBarTextFontSize = 24,
            VBarTextForeground = Pincel(0xFF000000),
            VContentHeight = 40,
            VContentWidth = 200,
            VCriticalTaxLimit = 10,
            VDescriptionFontSize = 20,
            VDescriptionText = LanguageResourcesFertil.DoseReal,
            VHeaderHeight = 40,
            VHeaderWidth = 200,
            VHorizontalAlignment = HorizontalAlignment.Left,
            VMidTaxLimit = 5,
            VOpenHeaderSize = 40,
            VShouldAnimate = true
        };
        IndicadorBar2.Tapped += VIndicatorBarWithDynamicColor_Tapped_5;
        IndicadorBar2.Bind(VIndicatorBarWithDynamicColor.VBarValueProperty, Vinculo("ModeloAplicacao.Controlador.DoseReal"));
        IndicadorBar2.Bind(VIndicatorBarWithDynamicColor.VTheoreticalDoseProperty, Vinculo("ModeloAplicacao.Controlador.DoseTeorica"));
        painel.Children.Add(IndicadorBar2);

        return painel;
    }

    private StackPanel CriarMenuVista()
    {
        var painel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1
        };
        Grid.SetRow(painel, 1);

        // Unlike the options menu, this expander binds ExibirMenuVista TwoWay through the logical
        // tree, so opening it by hand writes the flag back and the close timer can later clear it.
        // Its buttons switch perspective and zoom in and out.
        MenuVistaExpander = CriarExpansor(
            "MenuVistaExpander",
            0xB2000000,
            "IconeVistaAberto",
            "IconVistaFechada",
            VinculoAncestral("ExibirMenuVista", TreeType.Logical, BindingMode.TwoWay),
            CriarPainelBotoes(
                VerticalAlignment.Bottom,
                CriarBotaoMenu("IconPerspectiva", 50, Perspectiva_Tapped),
                CriarBotaoMenu("IconZoomIn", 50, ZoomIn_Tapped),
                CriarBotaoMenu("IconZoomOut", 50, ZoomOut_Tapped)));
        MenuVistaExpander.IconForeground = Pincel(0xFF5DE4FF);
        painel.Children.Add(MenuVistaExpander);

        return painel;
    }

    private Grid CriarListaSecoes()
    {
        // Each section item is built by CriarItemListaSecoes and laid out by the horizontal panel
        // from CriarPainelListaSecoes, with ItemsSource taken from ModeloAplicacao.Secoes.
        ListaSecoe = new ItemsControl
        {
            Name = "ListaSecoe",
            Background = Pincel(0x00FFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            ItemsPanel = new FuncTemplate<Panel>(CriarPainelListaSecoes),
            ItemTemplate = new FuncDataTemplate<object>((_, _) => CriarItemListaSecoes())
        };
        ListaSecoe.Bind(ItemsControl.ItemsSourceProperty, Vinculo("ModeloAplicacao.Secoes"));

        // A transparent grid, centred at the bottom 30 above the edge, holds the list; added last
        // among children without ZIndex, it is drawn above the map.
        var grade = new Grid
        {
            Background = Pincel(0x00FFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 0, 0, 30),
            VerticalAlignment = VerticalAlignment.Bottom
        };
        Grid.SetRowSpan(grade, 3);
        grade.Children.Add(ListaSecoe);
        return grade;
    }

    private ButtonContentExpander CriarExpansor(string nome, uint corFundo, string iconeAberto, string iconeFechado,
        Binding expandido, StackPanel conteudo)
    {
        // Both background colours are the same, so only the icon and its colour show the state:
        // the open icon when checked, the closed icon when not, each with its own colour. The
        // expander is 110 wide and opens 440 to the right.
        var expansor = new ButtonContentExpander
        {
            Name = nome,
            CbBackgroundChecked = Pincel(corFundo),
            CbBackgroundUnchecked = Pincel(corFundo),
            CbCheckedIcon = Recurso(iconeAberto),
            CbCheckedIconForeground = Pincel(0xFF9DFDFF),
            CbUncheckedIcon = Recurso(iconeFechado),
            CbUncheckedIconForeground = Pincel(0xFF43B6DB),
            ExpandDirection = ButtonExpandDirection.Right,
            HorizontalAlignment = HorizontalAlignment.Right,
            OpenLength = 440,
            Width = 110
        };
        // The caller's binding drives IsExpanded, and the content panel is added as the expander's
        // only item.
        expansor.Bind(ButtonExpanderBase.IsExpandedProperty, expandido);
        expansor.Items.Add(conteudo);
        return expansor;
    }

    private static StackPanel CriarPainelBotoes(VerticalAlignment alinhamentoVertical, params VButton[] botoes)
    {
        var painel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Orientation = Orientation.Horizontal,
            VerticalAlignment = alinhamentoVertical
        };
        // The buttons are placed left to right in the order given.
        painel.Children.AddRange(botoes);
        return painel;
    }

    private static VButton CriarBotaoMenu(string chaveIcone, double tamanhoIcone, EventHandler<TappedEventArgs> aoTocar)
    {
        // Each menu button is 110 by 100 with a square icon of the given size; the normal and
        // pressed icons are the same resource, so only colour and background change when pressed.
        var botao = new VButton
        {
            Height = 100,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VCornerRadius = new CornerRadius(0),
            VIconNormalForeground = Pincel(0xFF9DFDFF),
            VIconOneHeight = tamanhoIcone,
            VIconOneHorizontalAlignment = HorizontalAlignment.Center,
            VIconOneMargin = new Thickness(0),
            VIconOneVerticalAlignment = VerticalAlignment.Center,
            VIconOneWidth = tamanhoIcone,
            VIconPressedForeground = Pincel(0xFF43B6DB),
            VNormalBackground = Pincel(0xFF000000),
            VPadding = new Thickness(0),
            VPressedBackground = Pincel(0xB2000000),
            VerticalAlignment = VerticalAlignment.Stretch,
            Width = 110
        };
        botao.Tapped += aoTocar;
        VincularIcone(botao, VButton.VNormalIconOneProperty, chaveIcone);
        VincularIcone(botao, VButton.VPressedIconOneProperty, chaveIcone);
        return botao;
    }

    private GroupButton CriarBotaoDose(string nome, int coluna, string propriedadeSelecao, string caminhoDose,
        EventHandler<TappedEventArgs> aoTocar)
    {
        // All three dose buttons are 200 by 70 and share GroupName "Group1".
        var botao = new GroupButton
        {
            Name = nome,
            GroupName = "Group1",
            Height = 70,
            Margin = new Thickness(0, 0, 0, 8),
            VBorderThickness = new Thickness(2),
            VCheckedBackground = Pincel(0xFF43B6DB),
            VCheckedBorderBrush = Pincel(0xFF43B6DB),
            VCheckedIconForeground = Pincel(0xFF000000),
            VCheckedTextForeground = Pincel(0xFF000000),
            VCornerRadius = new CornerRadius(100),
            VFontWeight = FontWeight.SemiBold,
            VIconNormalForeground = Pincel(0xFF9DFDFF),
            VIconOneHeight = 22,
            VIconOneHorizontalAlignment = HorizontalAlignment.Left,
            VIconOneMargin = new Thickness(24, 0, 0, 0),
            VIconOneWidth = 24,
            VNormalBackground = Pincel(0x00FFFFFF),
            VNormalBorderBrush = Pincel(0xFF9DFDFF),
            VNormalIconOne = Recurso("IconDose"),
            VPointeroverBackgroundColor = Pincel(0xFF43B6DB),
            VPointeroverTextForeground = Pincel(0xFF000000),
            VTextForeground = Pincel(0xFF9DFDFF),
            VTextHorizontalAlignment = HorizontalAlignment.Right,
            VTextMargin = new Thickness(0, 0, 24, 0),
            VTextVerticalAlignment = VerticalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Top,
            Width = 200
        };
        Grid.SetColumn(botao, coluna);
        // IsChecked comes from a flag on the nearest ancestor of this control type in the logical
        // tree, while the text binds against the button's own data context; "{0:F0} Kg/ha" shows
        // whole units, so 150.4 reads "150 Kg/ha".
        botao.Bind(ToggleButton.IsCheckedProperty, VinculoAncestral(propriedadeSelecao, TreeType.Logical));
        botao.Bind(GroupButton.VTextProperty, new Binding(caminhoDose) { StringFormat = "{0:F0} Kg/ha" });
        botao.Tapped += aoTocar;
        return botao;
    }

    /// <summary>
    /// Wraps a dose button with 5 above and 40 to its right, spacing the three across the dose
    /// panel.
    /// </summary>
    private static StackPanel CriarMolduraDose(Control botao) =>
        new StackPanel { Margin = new Thickness(0, 5, 40, 0), Children = { botao } };

    private InformationFrame CriarQuadroInformacao(string nome, Binding dado, string imagem,
        EventHandler<TappedEventArgs> aoTocar, string titulo, string unidade)
    {
        // The image is read from the assets while the frame is built; the value shown comes from
        // the binding passed in, set on DadoString.
        var quadro = new InformationFrame
        {
            Name = nome,
            Background = Pincel(0xB2000000),
            DadoFontSize = 24,
            ImageHeight = 30,
            ImageMargin = new Thickness(10, 0, 0, 0),
            ImageWidth = 30,
            SourceImage = CarregarImagem(imagem),
            TextoTitulo = titulo,
            TextoUnidade = unidade,
            UnidadeDado = UnidadeDado.Padrao
        };
        quadro.Bind(InformationFrame.DadoStringProperty, dado);
        quadro.Tapped += aoTocar;
        return quadro;
    }

    /// <summary>
    /// Looks the key up once at the call, starting at this control, and casts the result to
    /// Geometry; later changes to the resource are not seen.
    /// </summary>
    private Geometry? Recurso(string chave) => (Geometry?)this.FindResource(chave);

    /// <summary>
    /// Binds to an observable of the resource, so the property takes the value as soon as the key
    /// resolves from the control's place in the tree and follows later changes.
    /// </summary>
    private static void VincularIcone(Control controle, AvaloniaProperty propriedade, string chave) =>
        controle.Bind(propriedade, controle.GetResourceObservable(chave));

    private static Bitmap CarregarImagem(string caminho)
    {
        // The relative path is resolved against EnderecoLayout; the using declaration disposes the
        // stream when the method returns, after the Bitmap has been built from it.
        using var streamImagem = AssetLoader.Open(new Uri(caminho, UriKind.Relative), new Uri(EnderecoLayout));
        return new(streamImagem);
    }

    /// <summary>
    /// The uint is packed as alpha, red, green, blue: 0xB2000000 is black at alpha 0xB2 (178 of
    /// 255), and 0x00FFFFFF is fully transparent.
    /// </summary>
    private static IBrush Pincel(uint argb) => new ImmutableSolidColorBrush(argb);

    /// <summary>
    /// The path is read from the data context; BindingMode.Default leaves the mode to the target
    /// property's metadata.
    /// </summary>
    private static Binding Vinculo(string caminho, BindingMode modo = BindingMode.Default) => new(caminho, modo);

    /// <summary>
    /// The source is the nearest ancestor of this control type, searched along the visual or
    /// logical tree as the caller chooses.
    /// </summary>
    private static Binding VinculoAncestral(string caminho, TreeType arvore, BindingMode modo = BindingMode.Default) =>
        new(caminho, modo)
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(ApresentacaoNavegacaoFertil2DHidraulico),
                Tree = arvore
            }
        };

    // The icons' art is missing: each is a plain shape of its meaning.
    private static Geometry CriarIconDados() => StreamGeometry.Parse("M2,20 H6 V10 H2 Z M9,20 H13 V4 H9 Z M16,20 H20 V13 H16 Z");
    /// <summary>
    /// Each icon is parsed from path markup with coordinates within about 0 to 20.
    /// </summary>
    private static Geometry CriarIconPower() => StreamGeometry.Parse("M11,2 H13 V12 H11 Z M6,5 A8,8 0 1 0 18,5 L16.5,6.5 A6,6 0 1 1 7.5,6.5 Z");
    private static Geometry CriarIconeVistaAberto() => StreamGeometry.Parse("M0,10 Q10,0 20,10 Q10,20 0,10 Z");
    private static Geometry CriarIconVistaFechada() => StreamGeometry.Parse("M0,10 Q10,20 20,10 L18,9 Q10,16 2,9 Z");
    private static Geometry CriarIconZoomIn() => StreamGeometry.Parse("M9,4 H11 V9 H16 V11 H11 V16 H9 V11 H4 V9 H9 Z");
    private static Geometry CriarIconZoomOut() => StreamGeometry.Parse("M4,9 H16 V11 H4 Z");
    private static Geometry CriarIconPerspectiva() => StreamGeometry.Parse("M6,4 H14 L20,16 H0 Z");
    private static Geometry CriarIconOpcoesFechado() => StreamGeometry.Parse("M2,4 H18 V6 H2 Z M2,9 H18 V11 H2 Z M2,14 H18 V16 H2 Z");
    private static Geometry CriarIconOpcoesAberto() => StreamGeometry.Parse("M3,5 L5,3 L10,8 L15,3 L17,5 L12,10 L17,15 L15,17 L10,12 L5,17 L3,15 L8,10 Z");
    private static Geometry CriarIconConfiguracao() => StreamGeometry.Parse("M8,0 H12 V4 H8 Z M8,16 H12 V20 H8 Z M0,8 H4 V12 H0 Z M16,8 H20 V12 H16 Z M4,10 A6,6 0 1 0 16,10 A6,6 0 1 0 4,10 Z");
    private static Geometry CriarIconOperacao() => StreamGeometry.Parse("M8,4 L2,10 L8,16 V12 H18 V8 H8 Z");
    private static Geometry CriarIconTanque() => StreamGeometry.Parse("M4,2 H16 V18 H4 Z");
    private static Geometry CriarIconDose() => StreamGeometry.Parse("M10,0 L16,10 A6,6 0 1 1 4,10 Z");
    private static Geometry CriarIconCorte() => StreamGeometry.Parse("M1,3 L3,1 L19,17 L17,19 Z M17,1 L19,3 L3,19 L1,17 Z");

    /// <summary>Margin of a section button: none before the first and after the last.</summary>
    private static IMultiValueConverter CriarItemMarginConverter() =>
        new FuncMultiValueConverter<object?, Thickness>(valores =>
        {
            // valores[0] is the item from the empty Binding and valores[1] the ItemsControl's
            // ItemsSource, in the order CriarItemListaSecoes adds them.
            var lista = valores.ToList();
            // A missing or non-enumerable source gives an empty list, and then the index is -1.
            var itens = (lista.ElementAtOrDefault(1) as System.Collections.IEnumerable)?.Cast<object>().ToList() ?? [];
            var i = itens.IndexOf(lista[0]!);
            // With 3 sections the margins are (0,0,4,0), (4,0,4,0) and (4,0,0,0), so neighbours
            // sit 8 apart; a single section gets no margin. An item not found gets 0 on the left
            // and 4 on the right, and for equal items IndexOf returns the first, so duplicates
            // share the first one's margin.
            return new Thickness(i <= 0 ? 0 : 4, 0, i == itens.Count - 1 ? 0 : 4, 0);
        });

    /// <summary>
    /// A transparent rather than null background keeps the whole panel hit-testable.
    /// </summary>
    private static Panel CriarPainelListaSecoes() =>
        new StackPanel { Background = Brushes.Transparent, Orientation = Orientation.Horizontal };

    /// <summary>A section: green while it applies, red while it is off; a tap toggles it.</summary>
    private Control CriarItemListaSecoes()
    {
        var grade = new Grid();
        // The margin depends on the item's position, so it is recomputed from both the item and
        // the ancestor ItemsControl's ItemsSource; the converter is fetched from this control's
        // resources when the item is built.
        grade.Bind(Layoutable.MarginProperty, new MultiBinding
        {
            Converter = (IMultiValueConverter)this.FindResource("ItemMarginConverter")!,
            Bindings =
            {
                new Binding(),
                new Binding("ItemsSource") { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(ItemsControl) } }
            }
        });
        // The four children are paired on Ativo and "!Ativo", the latter a negated binding, so
        // each state shows one background and one number label, with the label's weight and colour
        // chosen per state.
        grade.Children.Add(CriarFundoSecao(0xFFFF575D, 0xFFE20613, "!Ativo"));
        grade.Children.Add(CriarFundoSecao(0xB2040404, 0xFF76FD9E, "Ativo"));
        grade.Children.Add(CriarNumeroSecao(FontWeight.Black, 0xFF76FD9E, "Ativo"));
        grade.Children.Add(CriarNumeroSecao(FontWeight.Medium, 0xFF000000, "!Ativo"));
        // A transparent background lets a tap anywhere in the section reach NumSecoe_OnTapped,
        // which reads the item's ConfiguracaoSecao from the DataContext the Border inherits; this
        // name is not registered in the page's name scope.
        var secao = new Border { Name = "NumSecoe", Background = Brushes.Transparent, Child = grade };
        secao.Tapped += NumSecoe_OnTapped;
        return secao;
    }

    private static Border CriarFundoSecao(uint fundo, uint borda, string visivel)
    {
        // Both backgrounds share the 72 by 60 size, 8 corner radius and 2 border; only colours and
        // the visibility path differ.
        var moldura = new Border
        {
            Width = 72, Height = 60, CornerRadius = new CornerRadius(8),
            Background = Pincel(fundo), BorderBrush = Pincel(borda), BorderThickness = new Thickness(2)
        };
        // Visibility follows the item's Ativo flag, or its negation when the path is "!Ativo".
        moldura.Bind(IsVisibleProperty, new Binding(visivel));
        return moldura;
    }

    private static Label CriarNumeroSecao(FontWeight peso, uint cor, string visivel)
    {
        // A 28-point label centred over the background, showing the item's NumeroSecao and visible
        // only in the state its path selects.
        var numero = new Label
        {
            FontSize = 28, FontWeight = peso, Foreground = Pincel(cor),
            HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center
        };
        numero.Bind(ContentProperty, new Binding("NumeroSecao"));
        numero.Bind(IsVisibleProperty, new Binding(visivel));
        return numero;
    }
}
