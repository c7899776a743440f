/*
 * Builds a fixed 1280x800 navigation screen in code and scales it with a Viewbox. The top bar
 * holds an options menu, three dose choices and a speed gauge; below it, a machine map is overlaid
 * with information frames, indicator bars, a legend, a power button and a view menu. Most controls
 * bind by path to the inherited data context. The options expander and the dose radio buttons
 * instead bind, through FindAncestor, to this control's own boolean properties, which raise
 * PropertyChanged through Alterar. Menu taps raise ShowScreenAction, dose taps forward the chosen
 * number to ModeloApresentacao, and view taps change the perspective or zoom the map.
 */
using System;
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Buttons.RadioButtons;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.ProgressBars;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal
{
    public partial class ApresentacaoNavegacaoFertil2DEletricoTaxaFixa : UserControl<ModeloApresentacaoNavegacaoEletricoTaxaFixa>, INotifyPropertyChanged
    {
        /// <summary>
        /// Each of these fields is assigned once in InitializeComponent and also registered under
        /// the same name in the control's NameScope, so name lookups and the fields reach the same
        /// instances.
        /// </summary>
        internal Grid ConteudoNavegacaoFertil;
        internal ButtonContentExpander ExpanderSupEsquerdo;
        internal VRadioButton RbDoseUm;
        internal VRadioButton RbDoseDois;
        internal VRadioButton RbDoseTres;
        internal CustomButton powerButton;
        internal MapaShapeMaquinaUISkia MapaShapeMaquinaUiComponent;
        internal InformationFrame Frame1;
        internal InformationFrame Frame2;
        internal InformationFrame Frame3;
        internal VIndicatorBarWithPercentage IndicadorBar1;
        internal VIndicatorBarWithDynamicColor IndicadorBar2;
        internal VIndicatorBarWithStaticColor IndicadorBar3;
        internal ButtonContentExpander MenuVistaExpander;

        /// <summary>
        /// Path markup is parsed into StreamGeometry in the constructor and stored under the keys
        /// IconeCultura and IconeGrafico, unlike the deferred icons below.
        /// </summary>
        private const string DadosIconeCultura = "M8.75 7.5C21.2188 7.5 31.5 17.7812 31.5 30.25V47.75C31.5 48.7344 30.625 49.5 29.75 49.5C28.7656 49.5 28 48.7344 28 47.75V32H22.75C10.1719 32 0 21.8281 0 9.25C0 8.375 0.765625 7.5 1.75 7.5H8.75ZM22.75 28.5H27.8906C27.0156 18.7656 18.7031 11 8.75 11H3.5C4.375 20.8438 12.6875 28.5 22.75 28.5ZM54.25 0.5C55.125 0.5 56 1.375 56 2.25C56 14.0625 46.8125 24.0156 35.1094 25C35 25 35 25 34.8906 25C34.0156 25 33.25 24.3438 33.25 23.3594C33.1406 22.375 33.7969 21.6094 34.7812 21.5C44.0781 20.7344 51.5156 13.1875 52.3906 4H47.25C41.0156 4 35.2188 7.0625 31.6094 12.0938C30.9531 12.8594 29.8594 13.0781 29.0938 12.4219C28.3281 11.875 28.1094 10.7812 28.7656 10.0156C33.0312 4.10938 39.9219 0.5 47.25 0.5H54.25Z";

        private const string DadosIconeGrafico = "M0.5 7.5C0.5 3.67188 3.5625 0.5 7.5 0.5H42.5C46.3281 0.5 49.5 3.5625 49.5 7.5V42.5C49.5 46.3281 46.3281 49.5 42.5 49.5H7.5C3.5625 49.5 0.5 46.3281 0.5 42.5V7.5ZM42.5 4H7.5C5.53125 4 4 5.64062 4 7.5V42.5C4 44.4688 5.53125 46 7.5 46H42.5C44.3594 46 46 44.4688 46 42.5V7.5C46 5.64062 44.3594 4 42.5 4ZM16.25 37.25C16.25 38.2344 15.375 39 14.5 39C13.5156 39 12.75 38.2344 12.75 37.25V23.25C12.75 22.375 13.5156 21.5 14.5 21.5C15.375 21.5 16.25 22.375 16.25 23.25V37.25ZM23.25 12.75C23.25 11.875 24.0156 11 25 11C25.875 11 26.75 11.875 26.75 12.75V37.25C26.75 38.2344 25.875 39 25 39C24.0156 39 23.25 38.2344 23.25 37.25V12.75ZM33.75 30.25C33.75 29.375 34.5156 28.5 35.5 28.5C36.375 28.5 37.25 29.375 37.25 30.25V37.25C37.25 38.2344 36.375 39 35.5 39C34.5156 39 33.75 38.2344 33.75 37.25V30.25Z";

        public ApresentacaoNavegacaoFertil2DEletricoTaxaFixa()
        {
            // These two icons are stored as finished geometry before the tree is built. The other
            // icons are deferred and are only created when first looked up.
            Resources["IconeCultura"] = StreamGeometry.Parse(DadosIconeCultura);
            Resources["IconeGrafico"] = StreamGeometry.Parse(DadosIconeGrafico);
            InitializeComponent();
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Deferred icon resources are registered before any control is created, because
        /// FindResource and GetResourceObservable look them up by key. The sizes add up to the
        /// fixed canvas: rows 109+691=800 and top-bar columns 110+171+717+35+212+35=1280. In the
        /// dose grid, the 119-wide columns 1, 3 and 5 hold the radio buttons, and the 40-wide
        /// columns are gaps. Every named control goes through Registrar. The scope is attached to
        /// this control and completed only after the whole tree exists.
        /// </summary>
        private void InitializeComponent()
        {
            var escopo = new NameScope();

            void Registrar(StyledElement elemento, string nome)
            {
                elemento.Name = nome;
                escopo.Register(nome, elemento);
            }

            var recursos = (ResourceDictionary)Resources;
            recursos.AddDeferred("IconPower", CriarIconPower);
            recursos.AddDeferred("IconeVistaAberto", CriarIconeVistaAberto);
            recursos.AddDeferred("IconVistaFechada", CriarIconVistaFechada);
            recursos.AddDeferred("IconZoomIn", CriarIconZoomIn);
            recursos.AddDeferred("IconZoomOut", CriarIconZoomOut);
            recursos.AddDeferred("IconPerspectiva", CriarIconPerspectiva);
            recursos.AddDeferred("IconOpcoesFechado", CriarIconOpcoesFechado);
            recursos.AddDeferred("IconOpcoesAberto", CriarIconOpcoesAberto);
            recursos.AddDeferred("IconConfiguracao", CriarIconConfiguracao);
            recursos.AddDeferred("IconOperacao", CriarIconOperacao);
            recursos.AddDeferred("IconDados", CriarIconDados);

            var gradePrincipal = new Grid
            {
                Width = 1280,
                Height = 800,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch
            };
            Content = new Viewbox { Child = gradePrincipal };

            ConteudoNavegacaoFertil = new Grid
            {
                Background = new ImmutableSolidColorBrush(0xFF000000),
                RowDefinitions = new RowDefinitions("109,691")
            };
            Registrar(ConteudoNavegacaoFertil, "ConteudoNavegacaoFertil");
            gradePrincipal.Children.Add(ConteudoNavegacaoFertil);

            var barraSuperior = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                ColumnDefinitions = new ColumnDefinitions("110,171,717,35,212,35")
            };
            Grid.SetRow(barraSuperior, 0);
            ConteudoNavegacaoFertil.Children.Add(barraSuperior);

            var painelOpcoes = new StackPanel { Orientation = Orientation.Horizontal, ZIndex = 1 };
            Grid.SetColumn(painelOpcoes, 0);
            barraSuperior.Children.Add(painelOpcoes);

            ExpanderSupEsquerdo = new ButtonContentExpander
            {
                Padding = new Thickness(0),
                HorizontalAlignment = HorizontalAlignment.Right,
                CbBackgroundChecked = new ImmutableSolidColorBrush(0xB2000000),
                CbBackgroundUnchecked = new ImmutableSolidColorBrush(0xB2000000),
                CbCheckedIconForeground = new ImmutableSolidColorBrush(0xFF9DFDFF),
                CbUncheckedIconForeground = new ImmutableSolidColorBrush(0xFF43B6DB),
                ExpandDirection = ButtonExpandDirection.Right,
                OpenLength = 440
            };
            Registrar(ExpanderSupEsquerdo, "ExpanderSupEsquerdo");
            painelOpcoes.Children.Add(ExpanderSupEsquerdo);
            ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbCheckedIconProperty, this.FindResource("IconOpcoesAberto"));
            ExpanderSupEsquerdo.SetValue(ButtonContentExpander.CbUncheckedIconProperty, this.FindResource("IconOpcoesFechado"));
            ExpanderSupEsquerdo.Bind(ButtonExpanderBase.IsExpandedProperty, new Binding("MenuOpcoesFechar")
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                {
                    AncestorType = typeof(ApresentacaoNavegacaoFertil2DEletricoTaxaFixa)
                }
            });

            var painelBotoesOpcoes = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
                Orientation = Orientation.Horizontal
            };
            ExpanderSupEsquerdo.Items.Add(painelBotoesOpcoes);
            painelBotoesOpcoes.Children.Add(CriarBotaoMenu("IconConfiguracao", 80, BotaoConfiguracao_OnTapped));
            painelBotoesOpcoes.Children.Add(CriarBotaoMenu("IconDados", 50, BotaoDados_OnTapped));
            painelBotoesOpcoes.Children.Add(CriarBotaoMenu("IconOperacao", 50, BotaoOperacao_OnTapped));

            var gradeDoses = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                ColumnDefinitions = new ColumnDefinitions("80,119,40,119,40,119,40"),
                RowDefinitions = new RowDefinitions("35,40,35")
            };
            Grid.SetColumn(gradeDoses, 2);
            barraSuperior.Children.Add(gradeDoses);

            RbDoseUm = CriarOpcaoDose("Dose1", 1, "DoseUm", ComandoDoseUm_Tapped);
            Registrar(RbDoseUm, "RbDoseUm");
            gradeDoses.Children.Add(RbDoseUm);

            RbDoseDois = CriarOpcaoDose("Dose 2", 3, "DoseDois", ComandoDoseDois_Tapped);
            Registrar(RbDoseDois, "RbDoseDois");
            gradeDoses.Children.Add(RbDoseDois);

            RbDoseTres = CriarOpcaoDose("Dose 3", 5, "DoseTres", ComandoDoseTres_Tapped);
            Registrar(RbDoseTres, "RbDoseTres");
            gradeDoses.Children.Add(RbDoseTres);

            var tacometro = new TachometerUI
            {
                Background = new ImmutableSolidColorBrush(0xFF000000),
                MaxAngle = 270f,
                MaxValor = 50f,
                MinAngle = 90f
            };
            Grid.SetColumn(tacometro, 4);
            barraSuperior.Children.Add(tacometro);
            tacometro.Bind(TachometerUI.MaxLimitProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Parametros.VelocidadeMaxima")
            {
                Mode = BindingMode.OneWay
            });
            tacometro.Bind(TachometerUI.MinLimitProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Parametros.VelocidadeMinima")
            {
                Mode = BindingMode.OneWay
            });
            tacometro.Bind(TachometerUI.ValorProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Controlador.StatusControlador.Velocidade")
            {
                Converter = ConvertersFertil.KilometerPerHourToFloatConverter,
                Mode = BindingMode.OneWay
            });

            var painelLigar = new StackPanel
            {
                Margin = new Thickness(0, 0, 15, 20),
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Bottom,
                ZIndex = 1
            };
            Grid.SetRow(painelLigar, 1);
            ConteudoNavegacaoFertil.Children.Add(painelLigar);

            powerButton = new CustomButton
            {
                Width = 120,
                Height = 120,
                CbBorderBrushChecked = new ImmutableSolidColorBrush(0xFF76FD9E),
                CbBorderBrushUnchecked = new ImmutableSolidColorBrush(0xFFE20613),
                CheckedBackground = new ImmutableSolidColorBrush(0xFF323232),
                IconForegroundChecked = new ImmutableSolidColorBrush(0xFF76FD9E),
                IconForegroundUnchecked = new ImmutableSolidColorBrush(0xFFE20613),
                IconHeight = 88,
                IconWidth = 80,
                ToggleBorderThickness = new Thickness(2),
                ToggleButtonCornerRadius = new CornerRadius(100),
                ToggleHorizontalAlignment = HorizontalAlignment.Stretch,
                ToggleVerticalAlignment = VerticalAlignment.Stretch,
                UncheckedBackground = new ImmutableSolidColorBrush(0xFFFFA3A7)
            };
            Registrar(powerButton, "powerButton");
            painelLigar.Children.Add(powerButton);
            powerButton.SetValue(CustomButton.CheckedIconProperty, this.FindResource("IconPower"));
            powerButton.SetValue(CustomButton.UncheckedIconProperty, this.FindResource("IconPower"));
            powerButton.Bind(CustomButton.CommandProperty, new Binding("ComandoAlterarStatus"));
            powerButton.Bind(CustomButton.IsCheckedProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Controlador.StatusControlador.Status"));

            var bordaMapa = new Border { Background = new ImmutableSolidColorBrush(0xFF222222) };
            Grid.SetRow(bordaMapa, 1);
            ConteudoNavegacaoFertil.Children.Add(bordaMapa);

            MapaShapeMaquinaUiComponent = new MapaShapeMaquinaUISkia
            {
                InvalidateDrawBoolean = true,
                QuantidadeMaximaGeometriasKdTree = 1000,
                SetUpdateSelectedVehicleFloorLines = true
            };
            Registrar(MapaShapeMaquinaUiComponent, "MapaShapeMaquinaUiComponent");
            bordaMapa.Child = MapaShapeMaquinaUiComponent;
            MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.DispositivosTrabalhandoPorAplicacaoProperty,
                new Binding("MonitorDispositivos.MonitorDispositivosTrabalhandoPorAplicacao.DispositivosTrabalhandoPorAplicacao"));
            MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.ImplementsProperty,
                new Binding("MonitorDispositivos.MonitorControladores.Controladores") { Mode = BindingMode.OneWay });
            MapaShapeMaquinaUiComponent.Bind(MapaShapeSkia.NavigationModeProperty,
                new Binding("NavigationMode") { Mode = BindingMode.OneWay });
            MapaShapeMaquinaUiComponent.Bind(MapaShapeSkia.PerspectiveModeProperty,
                new Binding("PerspectiveMode") { Mode = BindingMode.OneWay });
            MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.SelectedVehicleProperty,
                new Binding("MonitorDispositivos.MonitorDispositivosTrabalhando.Selecionado") { Mode = BindingMode.OneWay });
            MapaShapeMaquinaUiComponent.Bind(MapaShapeMaquinaUISkia.VeiculosProperty,
                new Binding("MonitorDispositivos.MonitorDispositivosTrabalhando.DispositivosTrabalhando") { Mode = BindingMode.OneWay });

            var painelInformacoes = new StackPanel
            {
                Height = 601,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                ZIndex = 1
            };
            Grid.SetRow(painelInformacoes, 1);
            ConteudoNavegacaoFertil.Children.Add(painelInformacoes);

            var painelFrames = new StackPanel();
            painelInformacoes.Children.Add(painelFrames);

            Frame1 = new InformationFrame
            {
                Background = new ImmutableSolidColorBrush(0xB2000000),
                FontSize = 24,
                ImageHeight = 30,
                ImageMargin = new Thickness(10, 0, 0, 0),
                ImageWidth = 30,
                SourceImage = CarregarImagem("icone_area_percorrida.png"),
                TextoTitulo = "Area Percorrida",
                TextoUnidade = "ha"
            };
            Registrar(Frame1, "Frame1");
            painelFrames.Children.Add(Frame1);
            Frame1.Bind(InformationFrame.DadoProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Indicadores.AreaTrabalhada")
            {
                Converter = Configuracao.Converters.ConvertersFertil.HactarConverter,
                Mode = BindingMode.OneWay
            });
            Frame1.FrameAnimatedAction += Frame1_OnFrameAnimatedAction;

            Frame2 = new InformationFrame
            {
                Background = new ImmutableSolidColorBrush(0xB2000000),
                FontSize = 24,
                ImageHeight = 30,
                ImageMargin = new Thickness(10, 0, 0, 0),
                ImageWidth = 30,
                SourceImage = CarregarImagem("icone_tempo_trabalhado.png"),
                TextoTitulo = "Tempo Trabalhado",
                UnidadeDado = UnidadeDado.Nenhum
            };
            Registrar(Frame2, "Frame2");
            painelFrames.Children.Add(Frame2);
            Frame2.Bind(InformationFrame.DadoStringProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Indicadores.TempoProdutivo")
            {
                Converter = ConvertersFertil.SecondToHourToStringConverter,
                Mode = BindingMode.OneWay,
                StringFormat = "HH:mm:ss"
            });
            Frame2.FrameAnimatedAction += Frame2_OnFrameAnimatedAction;

            Frame3 = new InformationFrame
            {
                Background = new ImmutableSolidColorBrush(0xB2000000),
                FontSize = 24,
                ImageHeight = 30,
                ImageMargin = new Thickness(10, 0, 0, 0),
                ImageWidth = 30,
                SourceImage = CarregarImagem("icone_rendimento.png"),
                TextoTitulo = "Rendimento",
                UnidadeDado = UnidadeDado.Nenhum
            };
            Registrar(Frame3, "Frame3");
            painelFrames.Children.Add(Frame3);
            Frame3.Bind(InformationFrame.DadoStringProperty, new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Indicadores.Rendimento")
            {
                Converter = Configuracao.Converters.ConvertersFertil.HactarPorHoraConverter,
                Mode = BindingMode.OneWay
            });
            Frame3.FrameAnimatedAction += Frame3_OnFrameAnimatedAction;

            var painelIndicadores = new StackPanel();
            painelInformacoes.Children.Add(painelIndicadores);

            IndicadorBar1 = new VIndicatorBarWithPercentage
            {
                VBackBarColor = new ImmutableSolidColorBrush(0xFFFF0000),
                VBarTextForeground = new ImmutableSolidColorBrush(0xFF000000),
                VDescriptionText = "Tanque",
                VFrontBarColor = new ImmutableSolidColorBrush(0xFFBC9964),
                VHeight = 30,
                VShouldAnimate = true,
                VWidth = 200
            };
            Registrar(IndicadorBar1, "IndicadorBar1");
            painelIndicadores.Children.Add(IndicadorBar1);
            IndicadorBar1.Bind(VIndicatorBarWithPercentage.VBarValueProperty,
                new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Indicadores.QuantidadeProduto1"));

            IndicadorBar2 = new VIndicatorBarWithDynamicColor
            {
                VBarTextForeground = new ImmutableSolidColorBrush(0xFF000000),
                VCriticalTaxLimit = 10,
                VDescriptionFontSize = 20,
                VDescriptionText = "Dose Real Kg/ha",
                VHeight = 30,
                VMidTaxLimit = 5,
                VShouldAnimate = true,
                VWidth = 200
            };
            Registrar(IndicadorBar2, "IndicadorBar2");
            painelIndicadores.Children.Add(IndicadorBar2);
            IndicadorBar2.Bind(VIndicatorBarWithDynamicColor.VBarValueProperty,
                new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Sensores.DoseRealUm"));
            IndicadorBar2.Bind(VIndicatorBarWithDynamicColor.VTheoreticalDoseProperty,
                new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Sensores.DoseTeoricaUm"));

            IndicadorBar3 = new VIndicatorBarWithStaticColor
            {
                VBarBackground = new ImmutableSolidColorBrush(0xFF75CE27),
                VBarTextForeground = new ImmutableSolidColorBrush(0xFF000000),
                VDescriptionFontSize = 20,
                VDescriptionText = "Dose Teórica Kg/ha",
                VHeight = 30,
                VShouldAnimate = true,
                VWidth = 200
            };
            Registrar(IndicadorBar3, "IndicadorBar3");
            painelIndicadores.Children.Add(IndicadorBar3);
            IndicadorBar3.Bind(VIndicatorBarWithStaticColor.VBarValueProperty,
                new Binding("ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Sensores.DoseTeoricaUm"));

            var painelLegenda = new StackPanel { Background = new ImmutableSolidColorBrush(0xB2000000) };
            painelInformacoes.Children.Add(painelLegenda);
            painelLegenda.Children.Add(new TextBlock
            {
                Margin = new Thickness(20, 2, 0, 0),
                FontFamily = new FontFamily("Roboto"),
                FontSize = 16,
                FontWeight = FontWeight.Normal,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                Text = "Legenda"
            });
            painelLegenda.Children.Add(CriarItemLegenda(0xFF75CE27, "Ideal"));
            painelLegenda.Children.Add(CriarItemLegenda(0xFFFFC140, "Atenção"));
            var itemCritico = CriarItemLegenda(0xFFE20613, "Crítico");
            itemCritico.Margin = new Thickness(0, 0, 0, 20);
            painelLegenda.Children.Add(itemCritico);

            var painelVista = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                Orientation = Orientation.Horizontal,
                ZIndex = 1
            };
            Grid.SetRow(painelVista, 1);
            ConteudoNavegacaoFertil.Children.Add(painelVista);

            MenuVistaExpander = new ButtonContentExpander
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                CbBackgroundChecked = new ImmutableSolidColorBrush(0xB2000000),
                CbBackgroundUnchecked = new ImmutableSolidColorBrush(0xB2000000),
                CbCheckedIconForeground = new ImmutableSolidColorBrush(0xFF9DFDFF),
                CbUncheckedIconForeground = new ImmutableSolidColorBrush(0xFF43B6DB),
                ExpandDirection = ButtonExpandDirection.Right,
                IconForeground = new ImmutableSolidColorBrush(0xFF5DE4FF)
            };
            Registrar(MenuVistaExpander, "MenuVistaExpander");
            painelVista.Children.Add(MenuVistaExpander);
            MenuVistaExpander.SetValue(ButtonContentExpander.CbCheckedIconProperty, this.FindResource("IconeVistaAberto"));
            MenuVistaExpander.SetValue(ButtonContentExpander.CbUncheckedIconProperty, this.FindResource("IconVistaFechada"));

            var painelBotoesVista = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Bottom,
                Orientation = Orientation.Horizontal
            };
            MenuVistaExpander.Items.Add(painelBotoesVista);
            painelBotoesVista.Children.Add(CriarBotaoMenu("IconPerspectiva", 50, Perspectiva_Tapped));
            painelBotoesVista.Children.Add(CriarBotaoMenu("IconZoomIn", 50, ZoomIn_Tapped));
            painelBotoesVista.Children.Add(CriarBotaoMenu("IconZoomOut", 50, ZoomOut_Tapped));

            NameScope.SetNameScope(this, escopo);
            escopo.Complete();
        }

        /// <summary>
        /// Every menu button is 110x100 with a square icon of the given size, for example 80x80 for
        /// settings and 50x50 for the rest. The method is static, so it takes the handler and the
        /// resource key as arguments.
        /// </summary>
        private static VButton CriarBotaoMenu(string icone, double tamanhoIcone, EventHandler<TappedEventArgs> aoTocar)
        {
            var botao = new VButton
            {
                Width = 110,
                Height = 100,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                VCornerRadius = new CornerRadius(0),
                VIconNormalForeground = new ImmutableSolidColorBrush(0xFF9DFDFF),
                VIconOneHeight = tamanhoIcone,
                VIconOneHorizontalAlignment = HorizontalAlignment.Center,
                VIconOneMargin = new Thickness(0),
                VIconOneVerticalAlignment = VerticalAlignment.Center,
                VIconOneWidth = tamanhoIcone,
                VIconPressedForeground = new ImmutableSolidColorBrush(0xFF43B6DB),
                VNormalBackground = new ImmutableSolidColorBrush(0xFF000000),
                VPadding = new Thickness(0),
                VPressedBackground = new ImmutableSolidColorBrush(0xB2000000)
            };
            botao.Tapped += aoTocar;
            // The icon is resolved from the button's own resource lookup, so it can appear only
            // once the button sits in a tree that holds the key. Normal and pressed states share
            // one geometry and differ only in foreground and background brushes.
            botao.Bind(VButton.VNormalIconOneProperty, botao.GetResourceObservable(icone));
            botao.Bind(VButton.VPressedIconOneProperty, botao.GetResourceObservable(icone));
            return botao;
        }

        /// <summary>
        /// Places the option in the middle, 40-high row of the dose grid at the given column.
        /// IsChecked binds by name to the property on the enclosing
        /// ApresentacaoNavegacaoFertil2DEletricoTaxaFixa, so the binding resolves only after the
        /// option is added under this control.
        /// </summary>
        private static VRadioButton CriarOpcaoDose(string texto, int coluna, string propriedadeDose, EventHandler<TappedEventArgs> aoTocar)
        {
            var opcao = new VRadioButton
            {
                Content = texto,
                FontFamily = new FontFamily("Roboto"),
                FontSize = 24,
                Foreground = new ImmutableSolidColorBrush(0xFFFAFAFA),
                VEllipseHeight = 34,
                VEllipseThickness = new Thickness(2),
                VEllipseWidth = 34
            };
            Grid.SetRow(opcao, 1);
            Grid.SetColumn(opcao, coluna);
            opcao.Bind(VRadioButton.IsCheckedProperty, new Binding(propriedadeDose)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
                {
                    AncestorType = typeof(ApresentacaoNavegacaoFertil2DEletricoTaxaFixa)
                }
            });
            opcao.Tapped += aoTocar;
            return opcao;
        }

        /// <summary>
        /// The colour is a packed ARGB value. For example, 0xFF75CE27 gives an opaque green 20x20
        /// swatch, followed by its label.
        /// </summary>
        private static StackPanel CriarItemLegenda(uint cor, string texto)
        {
            var item = new StackPanel { Orientation = Orientation.Horizontal };
            item.Children.Add(new Border
            {
                Width = 20,
                Height = 20,
                Margin = new Thickness(20, 0, 4, 0),
                Background = new ImmutableSolidColorBrush(cor)
            });
            item.Children.Add(new TextBlock
            {
                FontFamily = new FontFamily("Roboto"),
                FontSize = 20,
                FontWeight = FontWeight.Normal,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                Text = texto
            });
            return item;
        }

        /// <summary>
        /// Raised by AbrirTela with the screen chosen from the options menu.
        /// </summary>
        public event Action<TiposTelas>? ShowScreenAction;

        private bool menuOpcoesFechar;
        private bool doseUm;
        private bool doseDois;
        private bool doseTres;

        /// <summary>
        /// Each setter goes through Alterar, so the FindAncestor bindings on the expander and radio
        /// buttons see the changes.
        /// </summary>
        public bool MenuOpcoesFechar { get => menuOpcoesFechar; set => Alterar(ref menuOpcoesFechar, value); }

        public bool DoseUm { get => doseUm; set => Alterar(ref doseUm, value); }

        public bool DoseDois { get => doseDois; set => Alterar(ref doseDois, value); }

        public bool DoseTres { get => doseTres; set => Alterar(ref doseTres, value); }

        /// <summary>
        /// The equality check means a redundant set raises no event. CallerMemberName supplies the
        /// property name, so setting DoseDois raises "DoseDois".
        /// </summary>
        private void Alterar(ref bool campo, bool valor, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
        {
            if (campo == valor)
                return;
            campo = valor;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));
        }

        private void BotaoConfiguracao_OnTapped(object? sender, TappedEventArgs e) => AbrirTela(TiposTelas.ApresentacaoConfiguracao);

        private void BotaoOperacao_OnTapped(object? sender, TappedEventArgs e) => AbrirTela(TiposTelas.ApresentacaoOperacao);

        private void BotaoDados_OnTapped(object? sender, TappedEventArgs e) => AbrirTela(TiposTelas.ApresentacaoDados);

        private void AbrirTela(TiposTelas tela)
        {
            // The options flag is cleared before the event is raised, so listeners switching
            // screens see the menu already marked closed.
            MenuOpcoesFechar = false;
            ShowScreenAction?.Invoke(tela);
        }

        private void ComandoDoseUm_Tapped(object? sender, TappedEventArgs e) => SelecionarDose(1);

        private void ComandoDoseDois_Tapped(object? sender, TappedEventArgs e) => SelecionarDose(2);

        private void ComandoDoseTres_Tapped(object? sender, TappedEventArgs e) => SelecionarDose(3);

        /// <summary>
        /// Exactly one flag can end up true. For dose 2: DoseUm=false, DoseDois=true,
        /// DoseTres=false. Any number outside 1–3 clears all three and is still passed to the
        /// model.
        /// </summary>
        private void SelecionarDose(int dose)
        {
            DoseUm = dose == 1;
            DoseDois = dose == 2;
            DoseTres = dose == 3;
            ModeloApresentacao.SelecionarDose(dose);
        }

        /// <summary>
        /// Flips the model's PerspectiveMode, which the map reads through its one-way
        /// PerspectiveMode binding.
        /// </summary>
        private void Perspectiva_Tapped(object? sender, TappedEventArgs e) => ModeloApresentacao.PerspectiveMode = !ModeloApresentacao.PerspectiveMode;

        /// <summary>
        /// Zoom calls go straight to the map component, not through the model.
        /// </summary>
        private void ZoomIn_Tapped(object? sender, TappedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomIn();

        private void ZoomOut_Tapped(object? sender, TappedEventArgs e) => MapaShapeMaquinaUiComponent.ZoomOut();

        // A tapped information frame runs its own animation; the screen has nothing to add.
        private void Frame1_OnFrameAnimatedAction(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
        }

        private void Frame2_OnFrameAnimatedAction(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
        }

        private void Frame3_OnFrameAnimatedAction(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        {
        }

        // The icons are missing art: each is an empty geometry.
        private static object? CriarIconPower(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconeVistaAberto(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconVistaFechada(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconZoomIn(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconZoomOut(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconPerspectiva(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconOpcoesFechado(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconOpcoesAberto(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconConfiguracao(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconOperacao(IServiceProvider? _) => new StreamGeometry();

        private static object? CriarIconDados(IServiceProvider? _) => new StreamGeometry();

        /// <summary>
        /// Opens the file from the Assets folder of the embedded-resource assembly. The stream is
        /// disposed when the method returns, after the Bitmap has been built from it.
        /// </summary>
        private static Bitmap CarregarImagem(string arquivo)
        {
            using var streamImagem = AssetLoader.Open(new Uri("avares://Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo/Assets/" + arquivo));
            return new Bitmap(streamImagem);
        }
    }
}
