/*
 * Builds, in code, the electric module's 2D navigation screen inside a Viewbox. The top row holds
 * a menu expander, three work indicators and a tachometer. The second row holds the work panel
 * and, above it, the power and pause buttons. Most bindings read "ModeloApresentacao." paths from
 * the DataContext. The dose toggles and two visibility panels instead bind to properties of this
 * control, with Source = this. When the model reports any property change, its speed and recording
 * flags are mapped to a colour string, which is passed to App.ControladorApresentacaoAplicativo.
 */
using System;
using System.Dynamic;
using System.Reflection.Metadata;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Media.Immutable;
using Avalonia.Platform;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.ToggleSwitches;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Apresentacao;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Mensagens.EnumeradoresAplicativo;
using Path = Avalonia.Controls.Shapes.Path;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal;

public partial class ApresentacaoNavegacaoFertil2DEletrico : UserControl<ModeloApresentacaoNavegacaoEletrico, Void,
    Void>, System.ComponentModel.INotifyPropertyChanged
{
    
    #region Montagem

    /// <summary>
    /// Backing flags for the three dose toggles; each starts off.
    /// </summary>
    private bool _doseUmOn = false;
    private bool _doseDoisOn = false;
    private bool _doseTresOn = false;
    /// <summary>
    /// Each setter calls OnPropertyChanged on every assignment, even when the value is unchanged.
    /// BotaoDose binds a toggle to each of these by property name, with this control as the source.
    /// </summary>
    public bool DoseUmOn { get => _doseUmOn; set { _doseUmOn = value; OnPropertyChanged();} }
    public bool DoseDoisOn { get => _doseDoisOn; set { _doseDoisOn = value; OnPropertyChanged();}}
    public bool DoseTresOn { get => _doseTresOn; set { _doseTresOn = value; OnPropertyChanged();}}


    #endregion

    #region Layout

    /// <summary>
    /// These fields are assigned only by the Montar methods during InitializeComponent, so they
    /// stay null until it has run. Each one that is given a Name is then registered in the name
    /// scope under that name.
    /// </summary>
    private Grid ConteudoNavegacaoFertil;
    private ButtonContentExpander ExpanderSupEsquerdo;
    private CustomButton powerButton;
    private VToggleSwitch taxaVariadaSwitch;
    private StackPanel taxaVariadaOff;
    private VToggleButton BtDoseUm;
    private VToggleButton BtDoseDois;
    private VToggleButton BtDoseTres;
    private ProgressBar progressTanque;
    private VIconButton botaoAbastecer;
    private TextBlock doseReal;
    private TextBlock doseTeorica;

    /// <summary>
    /// The ProgressBar style reaches the TextBlock inside the template part
    /// PART_LayoutTransformControl under ProgressBarRoot, centring it and setting its colour and a
    /// bottom margin of 10. The root grid has a 110-high top row and a 636-high row below it. The
    /// Viewbox scales the fixed 1280x736 panel to whatever space it gets, so every size in this
    /// file is in that design space. The Montar calls assign the fields that the name-scope loop
    /// registers, so they must come first. The scope is then completed.
    /// </summary>
    private void InitializeComponent()
    {
        Styles.Add(new Style(x => x.OfType<ProgressBar>())
        {
            Children =
            {
                new Style(x => x.Nesting().OfType<Border>().Name("ProgressBarRoot").Template()
                    .OfType<LayoutTransformControl>().Name("PART_LayoutTransformControl"))
                {
                    Children =
                    {
                        new Style(x => x.Nesting().OfType<TextBlock>())
                        {
                            Setters =
                            {
                                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center),
                                new Setter(TextBlock.ForegroundProperty, Cor(0xFFFF0000)),
                                new Setter(Layoutable.MarginProperty, new Thickness(0, 0, 0, 10))
                            }
                        }
                    }
                }
            }
        });

        ConteudoNavegacaoFertil = new Grid
        {
            Name = nameof(ConteudoNavegacaoFertil),
            RowDefinitions = new RowDefinitions("110,636"),
            Children = { MontarBarraSuperior(), MontarBotoesGravacao(), MontarPainelTrabalho() }
        };

        Content = new Viewbox
        {
            Child = new Panel
            {
                Width = 1280,
                Height = 736,
                Background = Cor(0xFF040404),
                Children = { ConteudoNavegacaoFertil }
            }
        };

        var nomes = new NameScope();
        foreach (var controle in new StyledElement[]
                 {
                     ConteudoNavegacaoFertil, ExpanderSupEsquerdo, powerButton, taxaVariadaSwitch, taxaVariadaOff,
                     BtDoseUm, BtDoseDois, BtDoseTres, progressTanque, botaoAbastecer, doseReal, doseTeorica
                 })
            nomes.Register(controle.Name!, controle);
        NameScope.SetNameScope(this, nomes);
        nomes.Complete();
    }

    /// <summary>
    /// Builds row 0 with six columns. The menu expander goes in column 0, the three indicators in
    /// column 2 and the tachometer in column 4. Columns 1, 3 and 5 get no children and only take up
    /// space.
    /// </summary>
    private Grid MontarBarraSuperior()
    {
        // IsExpanded is bound two ways to MenuOpcoesFechar on this control. Opening or closing the
        // expander writes that property, and setting the property opens or closes the expander.
        // The background is the same in both states, so only the icon and its colour show the
        // state.
        ExpanderSupEsquerdo = new ButtonContentExpander
        {
            Name = nameof(ExpanderSupEsquerdo),
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Right,
            CbBackgroundChecked = Cor(0xB2000000),
            CbBackgroundUnchecked = Cor(0xB2000000),
            CbCheckedIconForeground = Cor(0xFF9DFDFF),
            CbUncheckedIconForeground = Cor(0xFF43B6DB),
            ExpandDirection = ButtonExpandDirection.Right,
            IconForeground = Cor(0xFF9DFDFF),
            [!ButtonExpanderBase.IsExpandedProperty] = new Binding(nameof(MenuOpcoesFechar)) { Source = this, Mode = BindingMode.TwoWay },
            OpenLength = 440,
            Items =
            {
                new StackPanel
                {
                    // Holds the three menu buttons. The settings image is 100x100 and not
                    // stretched; the data and operation images are 49x56 with stretched content
                    // alignment.
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Center,
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        BotaoMenu("/Assets/configuracao.png", 100, 100, false, BotaoConfiguracao_OnTapped),
                        BotaoMenu("/Assets/icone_dados.png", 49, 56, true, BotaoDados_OnTapped),
                        BotaoMenu("/Assets/icone_operacao.png", 49, 56, true, BotaoOperacao_OnTapped)
                    }
                }
            }
        };
        // The two icons are looked up once here and set as plain values, so a later change to
        // those resources does not reach them. If neither this control nor the application has the
        // key, null is set.
        ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbCheckedIconProperty, RecursoEstatico("IconOpcoesAberto"));
        ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbUncheckedIconProperty, RecursoEstatico("IconOpcoesFechado"));

        // The tachometer's limits follow the configured minimum and maximum speed. Its value
        // follows the status speed through KilometerPerHourToFloatConverter. MaxValor 50 and Scale
        // 6 are fixed here.
        return new Grid
        {
            [Grid.RowProperty] = 0,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            ColumnDefinitions = new ColumnDefinitions("110,176,568,176,216,38"),
            Children =
            {
                new StackPanel
                {
                    // ZIndex 1 draws the expander's panel above the other children of this grid
                    // wherever they overlap.
                    [Grid.ColumnProperty] = 0,
                    Orientation = Orientation.Horizontal,
                    ZIndex = 1,
                    Children = { ExpanderSupEsquerdo }
                },
                new StackPanel
                {
                    [Grid.ColumnProperty] = 2,
                    Orientation = Orientation.Horizontal,
                    Children =
                    {
                        Indicador("Tempo Trabalhado", 74, new Thickness(0), 50, new Thickness(16.64, 0, 0, 0),
                            new Thickness(0, 4.5, 24, 0), "velocimetroSVG",
                            new Binding("ModeloApresentacao.DadosTrabalho.TempoTrabalhado")
                            {
                                Converter = ConvertersFertil.SecondToHourToStringConverter,
                                Mode = BindingMode.OneWay,
                                StringFormat = "HH:mm:ss"
                            }),
                        Indicador("Área Percorrida", 74, new Thickness(0), 44, new Thickness(17, 0, 0, 0),
                            new Thickness(0, 11, 34, 0), "areaSVG",
                            new Binding("ModeloApresentacao.DadosTrabalho.AreaPercorrida")
                            {
                                Converter = Configuracao.Converters.ConvertersFertil.HactarConverter,
                                Mode = BindingMode.OneWay
                            }),
                        Indicador("Rendimento", 68, new Thickness(12, 0, 0, 0), 44, new Thickness(23.5, 0, 0, 0),
                            new Thickness(0, 10.5, 33, 0), "hectareSVG",
                            new Binding("ModeloApresentacao.DadosTrabalho.Rendimento")
                            {
                                Converter = Configuracao.Converters.ConvertersFertil.HactarPorHoraConverter,
                                Mode = BindingMode.OneWay
                            })
                    }
                },
                new TachometerUI
                {
                    [Grid.ColumnProperty] = 4,
                    Width = 218,
                    [!TachometerUI.MaxLimitProperty] =
                        new Binding("ModeloApresentacao.ConfiguracaoVelocidade.VelocidadeMaxima") { Mode = BindingMode.OneWay },
                    MaxValor = 50f,
                    [!TachometerUI.MinLimitProperty] =
                        new Binding("ModeloApresentacao.ConfiguracaoVelocidade.VelocidadeMinima") { Mode = BindingMode.OneWay },
                    Scale = 6f,
                    [!TachometerUI.ValorProperty] =
                        new Binding("ModeloApresentacao.AplicativoTrabalho.Status.Velocidade")
                        {
                            Converter = ConvertersFertil.KilometerPerHourToFloatConverter,
                            Mode = BindingMode.OneWay
                        }
                }
            }
        };
    }

    /// <summary>
    /// Builds the stack of power and pause buttons that sits at the bottom right of row 1.
    /// </summary>
    private StackPanel MontarBotoesGravacao()
    {
        // Its command comes from ComandoLigarDesligar, and its checked state is bound to
        // Status.Ligado, so the border and icon colours follow whether the machine is on.
        powerButton = new CustomButton
        {
            Name = nameof(powerButton),
            Width = 120,
            Height = 120,
            CbBorderBrushChecked = Cor(0xFF76FD9E),
            CbBorderBrushUnchecked = Cor(0xFFE20613),
            CheckedBackground = Cor(0xFF323232),
            [!CustomButton.CommandProperty] = new Binding("ModeloApresentacao.ComandoLigarDesligar"),
            IconForegroundChecked = Cor(0xFF76FD9E),
            IconForegroundUnchecked = Cor(0xFFE20613),
            IconHeight = 88,
            IconWidth = 80,
            [!CustomButton.IsCheckedProperty] = new Binding("ModeloApresentacao.AplicativoTrabalho.Status.Ligado"),
            ToggleBorderThickness = new Thickness(2),
            ToggleButtonCornerRadius = new CornerRadius(100),
            ToggleHorizontalAlignment = HorizontalAlignment.Stretch,
            ToggleVerticalAlignment = VerticalAlignment.Stretch,
            UncheckedBackground = Cor(0xFFFFA3A7)
        };
        // Both states use the same IconPower resource, so only the colours tell on from off.
        powerButton.SetValue(CustomButton.CheckedIconProperty, RecursoEstatico("IconPower"));
        powerButton.SetValue(CustomButton.UncheckedIconProperty, RecursoEstatico("IconPower"));

        // IsChecked is bound one way to PausarTrabalho, so the model's value drives the checked
        // look and the toggle does not write back to it. The pause or record action comes from the
        // Tapped handler. Both states use the IconeDados resource, looked up dynamically.
        var botaoPausar = new VToggleButton
        {
            Width = 100,
            Height = 100,
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(10),
            VIconNormalForeground = Cor(0xFF9DFDFF),
            VIconOneHeight = 50,
            VIconOneWidth = 50,
            VIconPressedForeground = Cor(0xFF9DFDFF),
            VNormalBackground = Cor(0xFF696969),
            VNormalBorderBrush = Cor(0xFF9DFDFF),
            [!VToggleButton.VNormalIconOneProperty] = new DynamicResourceExtension("IconeDados"),
            VPressedBackground = Cor(0xFFA52A2A),
            VPressedBorderBrush = Cor(0xFF000000),
            [!VToggleButton.VPressedIconOneProperty] = new DynamicResourceExtension("IconeDados"),
            [!ToggleButton.IsCheckedProperty] = new Binding("ModeloApresentacao.PausarTrabalho") { Mode = BindingMode.OneWay }
        };
        // Tapped, not Command, carries the action for this button.
        botaoPausar.Tapped += PausarGravar_OnTapped;

        // The work panel also occupies row 1 and is added to the root grid after this stack.
        // ZIndex 1 keeps these buttons drawn above that panel's background instead of under it.
        return new StackPanel
        {
            [Grid.RowProperty] = 1,
            Margin = new Thickness(0, 0, 15, 20),
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            ZIndex = 1,
            Children = { powerButton, botaoPausar }
        };
    }

    /// <summary>
    /// Row 1 of the root grid. The inner columns 87,522,63,522,85 and rows 67,559,67 put the
    /// options block in cell (1,1) and the information block in cell (1,3), with the outer cells
    /// left as margins.
    /// </summary>
    private Grid MontarPainelTrabalho() => new()
    {
        [Grid.RowProperty] = 1,
        Background = Cor(0xFF040404),
        ColumnDefinitions = new ColumnDefinitions("87,522,63,522,85"),
        RowDefinitions = new RowDefinitions("67,559,67"),
        Children = { MontarOpcoesTrabalho(), MontarInformacoesTrabalho() }
    };

    /// <summary>
    /// Builds the left column: a section title, the variable-rate switch and the three dose
    /// toggles.
    /// </summary>
    private Border MontarOpcoesTrabalho()
    {
        // Bound two ways to OpcoesTrabalho.TaxaVariadaAtiva, so flipping the switch writes the
        // model and model changes move the switch.
        taxaVariadaSwitch = new VToggleSwitch
        {
            Name = nameof(taxaVariadaSwitch),
            HorizontalAlignment = HorizontalAlignment.Right,
            [!ToggleButton.IsCheckedProperty] =
                new Binding("ModeloApresentacao.OpcoesTrabalho.TaxaVariadaAtiva") { Mode = BindingMode.TwoWay }
        };
        // Checked and Unchecked share one handler, so it runs on each change in either direction.
        taxaVariadaSwitch.Checked += ExibirOcultarMapaTaxaVariada;
        taxaVariadaSwitch.Unchecked += ExibirOcultarMapaTaxaVariada;

        // Each button's Name equals its field name, so the name scope finds it under the same
        // name. Each is tied to its own DoseXOn property. Only the last has no bottom margin,
        // giving 24-pixel gaps between the three.
        BtDoseUm = BotaoDose(nameof(BtDoseUm), "Dose 01", nameof(DoseUmOn), new Thickness(0, 0, 0, 24), ComandoDoseUm_Tapped);
        BtDoseDois = BotaoDose(nameof(BtDoseDois), "Dose 02", nameof(DoseDoisOn), new Thickness(0, 0, 0, 24), ComandoDoseDois_Tapped);
        BtDoseTres = BotaoDose(nameof(BtDoseTres), "Dose 03", nameof(DoseTresOn), new Thickness(0), ComandoDoseTres_Tapped);

        // This panel's visibility follows FixaHabilitada on this control, so the three dose
        // buttons show or hide together.
        taxaVariadaOff = new StackPanel
        {
            Name = nameof(taxaVariadaOff),
            [!Visual.IsVisibleProperty] = new Binding(nameof(FixaHabilitada)) { Source = this },
            Children = { BtDoseUm, BtDoseDois, BtDoseTres }
        };

        // Placed in row 1, column 1 of the work panel grid, with 16 pixels of padding on each
        // side.
        return new Border
        {
            [Grid.RowProperty] = 1,
            [Grid.ColumnProperty] = 1,
            Padding = new Thickness(16, 0, 16, 0),
            Child = new Grid
            {
                Children =
                {
                    new StackPanel
                    {
                        // From top to bottom: the title with its separator, the "Taxa Variada"
                        // row, the dose buttons, and an empty panel whose visibility follows
                        // VariadaHabilitada.
                        Children =
                        {
                            new StackPanel
                            {
                                Margin = new Thickness(0, 0, 0, 16),
                                Children = { TituloSecao("Opções do Trabalho"), Separador(new Thickness(0)) }
                            },
                            new Grid
                            {
                                Width = 293,
                                Margin = new Thickness(0),
                                Children =
                                {
                                    new TextBlock
                                    {
                                        // The label is aligned left and the switch right within
                                        // the same 293-wide grid cell, so they sit at opposite
                                        // ends of one line.
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        VerticalAlignment = VerticalAlignment.Center,
                                        FontSize = 24,
                                        FontWeight = FontWeight.Medium,
                                        Foreground = Cor(0xFFFFFFFF),
                                        Text = "Taxa Variada"
                                    },
                                    taxaVariadaSwitch
                                }
                            },
                            taxaVariadaOff,
                            new StackPanel
                            {
                                [!Visual.IsVisibleProperty] = new Binding(nameof(VariadaHabilitada)) { Source = this }
                            }
                        }
                    }
                }
            }
        };
    }

    /// <summary>
    /// Builds the right column: the tank gauge with its refuel button, the real and theoretical
    /// dose bars, and the colour legend.
    /// </summary>
    private Grid MontarInformacoesTrabalho()
    {
        // Value is bound to DadosTrabalho.NivelTanque through FloatNullToStringConverter and held
        // to the range 0 to 100. The bar's own text is hidden because overlaid text blocks show
        // the number.
        progressTanque = new ProgressBar
        {
            Name = nameof(progressTanque),
            Width = 365,
            Height = 25,
            Background = Cor(0x66433520),
            CornerRadius = new CornerRadius(100),
            FontSize = 22,
            FontWeight = FontWeight.Medium,
            Foreground = Cor(0xFFBC9964),
            Maximum = 100,
            Minimum = 0,
            ShowProgressText = false,
            [!RangeBase.ValueProperty] = new Binding("ModeloApresentacao.DadosTrabalho.NivelTanque")
            {
                Converter = Configuracao.Converters.ConvertersFertil.FloatNullToStringConverter
            }
        };

        // The cast with as gives null when the resource is missing or is not an IValueConverter,
        // and the two bindings below then have no converter.
        var corTexto = RecursoEstatico("TextForegroundConverter") as IValueConverter;

        // The "!" in the IsEnabled path negates the bound value, so the button is enabled only
        // while Status.Ligado is false. It runs ComandoAbastecer. The normal icon is a dynamic
        // resource.
        botaoAbastecer = new VIconButton
        {
            Name = nameof(botaoAbastecer),
            Width = 90,
            Height = 90,
            [!Button.CommandProperty] = new Binding("ModeloApresentacao.ComandoAbastecer"),
            [!InputElement.IsEnabledProperty] = new Binding("!ModeloApresentacao.AplicativoTrabalho.Status.Ligado"),
            VCornerRadius = new CornerRadius(100),
            VIconHeight = 28,
            VIconHorizontalAlignment = HorizontalAlignment.Center,
            VIconNormalForeground = Cor(0xFF000000),
            VIconPressedForeground = Cor(0xFF000000),
            VIconVerticalAlignment = VerticalAlignment.Center,
            VIconWidth = 28,
            VNormalBackground = Cor(0xFF5DE4FF),
            [!VIconButton.VNormalIconProperty] = new DynamicResourceExtension("tanqueSVG"),
            VPressedBackground = Cor(0xFF43B6DB)
        };
        // The pressed icon, unlike the normal one, is looked up once and set as a plain value.
        botaoAbastecer.SetValue(VIconButton.VPressedIconProperty, RecursoEstatico("tanqueSVG"));

        // Both dose text blocks bind to Dosagem paths of the DataContext with no converter.
        doseReal = ValorDose(nameof(doseReal), "ModeloApresentacao.Dosagem.DoseReal");
        doseTeorica = ValorDose(nameof(doseTeorica), "ModeloApresentacao.Dosagem.DoseTeorica");

        // Placed in row 1, column 3 of the work panel grid.
        return new Grid
        {
            [Grid.RowProperty] = 1,
            [Grid.ColumnProperty] = 3,
            Children =
            {
                new StackPanel
                {
                    // From top to bottom: the title and separator, the tank and refuel row, the
                    // real and theoretical dose bars, then the legend title, separator and the
                    // three legend entries.
                    Children =
                    {
                        TituloSecao("Informações do Trabalho"),
                        Separador(new Thickness(0, 0, 0, 16)),
                        new Grid
                        {
                            Margin = new Thickness(0, 0, 0, 10),
                            ColumnDefinitions = new ColumnDefinitions("470"),
                            RowDefinitions = new RowDefinitions("85"),
                            Children =
                            {
                                new StackPanel
                                {
                                    // The tank block, 397 wide with a 26-pixel left margin, comes
                                    // first, and the refuel block follows it on the same line.
                                    Orientation = Orientation.Horizontal,
                                    Children =
                                    {
                                        new StackPanel
                                        {
                                            Width = 397,
                                            Margin = new Thickness(26, 0, 0, 0),
                                            HorizontalAlignment = HorizontalAlignment.Left,
                                            Children =
                                            {
                                                new TextBlock
                                                {
                                                    Margin = new Thickness(0, 0, 0, 16),
                                                    HorizontalAlignment = HorizontalAlignment.Center,
                                                    FontSize = 24,
                                                    FontWeight = FontWeight.Medium,
                                                    Foreground = Cor(0xFFFFFFFF),
                                                    Text = "Tanque"
                                                },
                                                new Grid
                                                {
                                                    Children =
                                                    {
                                                        progressTanque,
                                                        new StackPanel
                                                        {
                                                            HorizontalAlignment = HorizontalAlignment.Center,
                                                            VerticalAlignment = VerticalAlignment.Center,
                                                            Orientation = Orientation.Horizontal,
                                                            Children =
                                                            {
                                                                new TextBlock
                                                                {
                                                                    // The number and the "%" both bind to
                                                                    // progressTanque.Value, not to the model. They show
                                                                    // the bar's value after its converter, and both take
                                                                    // their colour from that value through corTexto.
                                                                    FontSize = 20,
                                                                    FontWeight = FontWeight.SemiBold,
                                                                    [!TextBlock.ForegroundProperty] = new Binding("Value")
                                                                    {
                                                                        Source = progressTanque,
                                                                        Converter = corTexto
                                                                    },
                                                                    [!TextBlock.TextProperty] = new Binding("Value") { Source = progressTanque }
                                                                },
                                                                new TextBlock
                                                                {
                                                                    FontSize = 20,
                                                                    FontWeight = FontWeight.SemiBold,
                                                                    [!TextBlock.ForegroundProperty] = new Binding("Value")
                                                                    {
                                                                        Source = progressTanque,
                                                                        Converter = corTexto
                                                                    },
                                                                    Text = "%"
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        },
                                        new StackPanel
                                        {
                                            HorizontalAlignment = HorizontalAlignment.Right,
                                            VerticalAlignment = VerticalAlignment.Center,
                                            Children =
                                            {
                                                new TextBlock
                                                {
                                                    Margin = new Thickness(0, 0, 0, 3),
                                                    HorizontalAlignment = HorizontalAlignment.Center,
                                                    FontSize = 22,
                                                    FontWeight = FontWeight.Medium,
                                                    Foreground = Cor(0xFFFFFFFF),
                                                    Text = "Abastecer"
                                                },
                                                botaoAbastecer
                                            }
                                        }
                                    }
                                }
                            }
                        },
                        BlocoDose("Dose Real Kg/ha", 0xFFFFC140, doseReal),
                        BlocoDose("Dose Teórica Kg/ha", 0xFF75CE27, doseTeorica),
                        TituloSecao("Legenda"),
                        Separador(new Thickness(0, 0, 0, 16)),
                        new StackPanel
                        {
                            Orientation = Orientation.Horizontal,
                            Children =
                            {
                                ItemLegenda("Ideal", 0xFF75CE27, new Thickness(132, 0, 24, 0)),
                                ItemLegenda("Atenção", 0xFFFFC140, new Thickness(0, 0, 24, 0)),
                                ItemLegenda("Crítico", 0xFFE20613, new Thickness(0, 0, 24, 0))
                            }
                        }
                    }
                }
            }
        };
    }

    /// <summary>
    /// Builds a 110x110 image button for the menu. The image is loaded from the given asset path
    /// and drawn at the given size. The caller's Tapped handler carries the action.
    /// </summary>
    private static Button BotaoMenu(string imagem, double largura, double altura, bool conteudoEsticado,
        EventHandler<TappedEventArgs> aoTocar)
    {
        var botao = new Button
        {
            Width = 110,
            Height = 110,
            Margin = new Thickness(0),
            Padding = new Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            Background = Cor(0x000000B2),
            BorderThickness = new Thickness(0),
            CornerRadius = new CornerRadius(0),
            Content = new Image
            {
                Width = largura,
                Height = altura,
                Margin = new Thickness(0),
                Source = CarregarImagem(imagem)
            }
        };
        // Only when conteudoEsticado is true is the content alignment set to Stretch; otherwise
        // the Button's default content alignment is kept.
        if (conteudoEsticado)
        {
            botao.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            botao.VerticalContentAlignment = VerticalAlignment.Stretch;
        }
        // Static, so the handler is passed in by the caller and attached here.
        botao.Tapped += aoTocar;
        return botao;
    }

    /// <summary>
    /// A fixed-height block with the title on top, and below it an icon followed by a value. The
    /// icon's Path geometry is a dynamic resource. The value text takes the caller's binding
    /// unchanged, so any converter or StringFormat comes from that binding.
    /// </summary>
    private static StackPanel Indicador(string titulo, double altura, Thickness margemTitulo, double alturaValor,
        Thickness margemValor, Thickness margemIcone, string icone, Binding valor) => new()
    {
        Height = altura,
        Margin = new Thickness(0, 0, 32, 0),
        Children =
        {
            new TextBlock
            {
                Height = 24,
                Margin = margemTitulo,
                HorizontalAlignment = HorizontalAlignment.Center,
                FontSize = 20,
                FontWeight = FontWeight.Medium,
                Foreground = Cor(0xFFFFFFFF),
                Text = titulo
            },
            new StackPanel
            {
                Height = alturaValor,
                Margin = margemValor,
                Orientation = Orientation.Horizontal,
                Children =
                {
                    new Path
                    {
                        Margin = margemIcone,
                        [!Path.DataProperty] = new DynamicResourceExtension(icone),
                        Fill = Cor(0xFF5DE4FF)
                    },
                    new TextBlock
                    {
                        Margin = new Thickness(0, 5, 0, 0),
                        HorizontalAlignment = HorizontalAlignment.Stretch,
                        FontSize = 28,
                        FontWeight = FontWeight.Medium,
                        Foreground = Cor(0xFFFFFFFF),
                        [!TextBlock.TextProperty] = valor
                    }
                }
            }
        }
    };

    /// <summary>
    /// Not static, because IsChecked binds to this control's property named by propriedade. The
    /// text is the same checked or unchecked, so only the background, border and foreground colours
    /// change.
    /// </summary>
    private VToggleButton BotaoDose(string nome, string texto, string propriedade, Thickness margem,
        EventHandler<TappedEventArgs> aoTocar)
    {
        var botao = new VToggleButton
        {
            Name = nome,
            Width = 293,
            Height = 70,
            Margin = margem,
            [!ToggleButton.IsCheckedProperty] = new Binding(propriedade) { Source = this },
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(100),
            VFontSize = 24,
            VFontWeight = FontWeight.SemiBold,
            VNormalBackground = Cor(0x00FFFFFF),
            VNormalBorderBrush = Cor(0xFF9DFDFF),
            VNormalForeground = Cor(0xFF9DFDFF),
            VPressedBackground = Cor(0xFF5DE4FF),
            VPressedForeground = Cor(0xFF000000),
            VTextChecked = texto,
            VTextMargin = new Thickness(102.5, 0, 0, 0),
            VTextUnchecked = texto,
            VTextVerticalAlignment = VerticalAlignment.Center
        };
        // The toggle's action comes from the caller's Tapped handler, not from a command.
        botao.Tapped += aoTocar;
        return botao;
    }

    /// <summary>
    /// Section title in a 28-point font, with a 24-pixel indent and 16 pixels above and below.
    /// </summary>
    private static TextBlock TituloSecao(string texto) => new()
    {
        Margin = new Thickness(24, 16, 0, 16),
        FontSize = 28,
        FontWeight = FontWeight.Medium,
        Foreground = Cor(0xFF5DE4FF),
        Text = texto
    };

    /// <summary>
    /// A 1-pixel bottom border whose gradient runs from fully transparent at the left to opaque at
    /// the right; the end point's 0.03 gives it a slight tilt.
    /// </summary>
    private static Border Separador(Thickness margem) => new()
    {
        Margin = margem,
        BorderThickness = new Thickness(0, 0, 0, 1),
        BorderBrush = new LinearGradientBrush
        {
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(1, 0.03, RelativeUnit.Relative),
            GradientStops =
            {
                new GradientStop(Color.FromUInt32(0x00FFFFFF), 0),
                new GradientStop(Color.FromUInt32(0xFF5DE4FF), 1)
            }
        }
    };

    /// <summary>
    /// Text is bound to the given path of the DataContext with no converter, so it shows the
    /// value's default string conversion.
    /// </summary>
    private static TextBlock ValorDose(string nome, string caminho) => new()
    {
        Name = nome,
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Center,
        FontSize = 22,
        FontWeight = FontWeight.SemiBold,
        Foreground = Cor(0xFF000000),
        [!TextBlock.TextProperty] = new Binding(caminho)
    };

    /// <summary>
    /// A title above a 438x25 rounded bar of the given colour with valor inside. valor is the
    /// caller's field and a control can have only one parent, so each text block can go into one
    /// block only.
    /// </summary>
    private static Grid BlocoDose(string titulo, uint cor, TextBlock valor) => new()
    {
        Margin = new Thickness(0, 0, 0, 10),
        ColumnDefinitions = new ColumnDefinitions("470"),
        RowDefinitions = new RowDefinitions("85"),
        Children =
        {
            new StackPanel
            {
                Width = 470,
                Height = 85,
                Margin = new Thickness(26, 0, 0, 0),
                HorizontalAlignment = HorizontalAlignment.Left,
                Children =
                {
                    new TextBlock
                    {
                        Margin = new Thickness(0, 0, 0, 16),
                        HorizontalAlignment = HorizontalAlignment.Center,
                        FontSize = 24,
                        FontWeight = FontWeight.Medium,
                        Foreground = Cor(0xFFFFFFFF),
                        Text = titulo
                    },
                    new Border
                    {
                        Width = 438,
                        Height = 25,
                        Background = Cor(cor),
                        CornerRadius = new CornerRadius(16),
                        Child = valor
                    }
                }
            }
        }
    };

    /// <summary>
    /// A legend entry: the label followed by a 20x20 square of the given colour.
    /// </summary>
    private static StackPanel ItemLegenda(string texto, uint cor, Thickness margem) => new()
    {
        Margin = margem,
        Orientation = Orientation.Horizontal,
        Children =
        {
            new TextBlock
            {
                Margin = new Thickness(0, 0, 4, 0),
                FontSize = 22,
                FontWeight = FontWeight.Normal,
                Foreground = Cor(0xFFFFFFFF),
                Text = texto
            },
            new Border
            {
                Width = 20,
                Height = 20,
                Background = Cor(cor)
            }
        }
    };

    /// <summary>
    /// Reads the uint as ARGB. For example, 0xB2000000 is black with alpha 0xB2, which is 178 of
    /// 255.
    /// </summary>
    private static IBrush Cor(uint argb) => new ImmutableSolidColorBrush(argb);

    private static Bitmap CarregarImagem(string caminho)
    {
        using var streamImagem = AssetLoader.Open(new Uri(
            $"avares://{typeof(ApresentacaoNavegacaoFertil2DEletrico).Assembly.GetName().Name}{caminho}"));
        return new(streamImagem);
    }

    /// <summary>
    /// Searches this control's resources first, then the application's, and returns null when
    /// neither has the key.
    /// </summary>
    private object? RecursoEstatico(string chave) =>
        this.FindResource(chave) ?? Application.Current?.FindResource(chave);

    #endregion

    #region Propriedades

    /// <summary>
    /// True only when the state converted from velocidadeRodando and gravando is
    /// EquipamentoRodandoSemGravar. It is recomputed on every read.
    /// </summary>
    public bool equipamentoRodando => DoidosEstadosConverter.Convert(ModeloApresentacao.velocidadeRodando,
        ModeloApresentacao.gravando) == DoidosEstado.EquipamentoRodandoSemGravar;

    #endregion

    #region Manipulador de eventos

    /// <summary>
    /// Runs on any property change of the model, not only the speed or recording flags, and each
    /// time sends the colour for the current state.
    /// </summary>
    protected override void ModeloApresentacaoOnPropertyChanged(object sender, ModelEventArgs e)
    {
        string cor;
        // The state comes from the same conversion as equipamentoRodando. Running without
        // recording and tank unloading share one colour, and stopped shares the default grey.
        switch (DoidosEstadosConverter.Convert(ModeloApresentacao.velocidadeRodando, ModeloApresentacao.gravando))
        {
            case DoidosEstado.GravarDados:
                cor = "#54FF9F";
                break;
            case DoidosEstado.GravarDadosPausado:
                cor = "#FFFCA7";
                break;
            case DoidosEstado.EquipamentoRodandoSemGravar:
                cor = "#80FFFC";
                break;
            case DoidosEstado.TanqueDescarregando:
                cor = "#80FFFC";
                break;
            case DoidosEstado.ErroGravacaoOuDescarregando:
                cor = "#FF5A5A";
                break;
            case DoidosEstado.EquipamentoParado:
                cor = "#CBCBCB";
                break;
            default:
                cor = "#CBCBCB"; // Cor padrão para estados não mapeados
                break;
        }
        
        
            // The colour is passed on every call, even when it has not changed since the last one.
            App.ControladorApresentacaoAplicativo.AlterarEstadoEquipamento(cor);

    }

#endregion
    
#region Manipulador de eventos
    
   
    
#endregion
}
