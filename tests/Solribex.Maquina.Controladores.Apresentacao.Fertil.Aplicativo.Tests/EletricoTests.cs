/*
 * Tests the electric module's screens against the simulated controller inside the program's main
 * window. Each test shows a screen with Hospedagem or MostrarComTelas, taps controls or changes
 * controller state, and flushes the UI dispatcher with RunJobs. It then asserts on the controller
 * and on the visual tree. TocarMenu and AbrirConfiguracaoNoModulo walk the module's menus for the
 * navigation tests, whose expected screen types come from TelasDoModulo by index. Some tests also
 * check layout, hit testing and the colour the host derives from the equipment state.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.ToggleSwitches;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Xunit;

using static Fertil.Tests.Hospedagem;

namespace Fertil.Tests;

public class EletricoTests
{
    private static IEnumerable<TextBlock> Textos(Control raiz) => raiz.GetVisualDescendants().OfType<TextBlock>();

    [AvaloniaFact]
    public void Navegacao2DLigaEDesligaOControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        // The power button toggles: the first tap turns the controller on and the second turns it
        // off.
        janela.Tocar(tela.Achar<CustomButton>("powerButton"));
        Assert.True(controlador.StatusControlador.Status);
        janela.Tocar(tela.Achar<CustomButton>("powerButton"));
        Assert.False(controlador.StatusControlador.Status);
    }

    [AvaloniaFact]
    public void Navegacao2DDoseDoisEhADoseQueOControladorAplica()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        // BtDoseDois must both command the product's second dose and stay checked afterwards.
        janela.Tocar(tela.Achar<VToggleButton>("BtDoseDois"));

        Assert.Equal(controlador.Produto1.Dose2, controlador.Comando.DoseProduto1);
        Assert.True(tela.Achar<VToggleButton>("BtDoseDois").IsChecked);
    }

    [AvaloniaFact]
    public void Navegacao2DTaxaVariadaMudaOComandoDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        // Turning the variable-rate switch on sets TaxaVariada and hides the fixed-rate panel.
        // After the second tap, the product 1 column must not be Coluna1.
        janela.Tocar(tela.Achar<VToggleSwitch>("taxaVariadaSwitch"));

        Assert.True(controlador.Comando.TaxaVariada);
        Assert.False(tela.Achar<StackPanel>("taxaVariadaOff").IsVisible);

        janela.Tocar(tela.Achar<VToggleSwitch>("taxaVariadaSwitch"));
        Assert.NotEqual(Solribex.Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna.Coluna1, controlador.Comando.TaxaVariadaColunaP1);
    }

    [AvaloniaFact]
    public void Navegacao2DIndicadoresSeguemOControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        // Real and theoretical doses are set on the sensors, and after the dispatcher runs they
        // must show as whole-number texts.
        controlador.Sensores.DoseRealUm = 123;
        controlador.Sensores.DoseTeoricaUm = 130;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Equal("123", tela.Achar<TextBlock>("doseReal").Text);
        Assert.Equal("130", tela.Achar<TextBlock>("doseTeorica").Text);
        // The header's icons (speed, area, yield) are found.
        Assert.All(tela.GetVisualDescendants().OfType<Avalonia.Controls.Shapes.Path>().Where(p => p.Parent is StackPanel), p => Assert.NotNull(p.Data));
    }

    [AvaloniaFact]
    public void Navegacao2DAlarmeDoControladorViraCartao()
    {
        var (janela, _) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        // Setting the alarm level one kilogram above the current quantity raises the tank alarm at
        // once, without stepping time. The alarm must become a single notification card carrying
        // the refill message.
        controlador.ConfigurarTanque(1, 1000, controlador.Produto1.QuantidadeKg + 1);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        var cartao = Assert.Single(janela.GetVisualDescendants().OfType<NotificationCard>());
        Assert.Contains(Textos(cartao), t => t.Text == "Abasteça o tanque do produto.");
        // Layout is updated so the card's bounds are real. Its centre must then lie past both
        // halves of the window, which places it in the bottom-right quarter.
        janela.UpdateLayout();
        var centro = cartao.TranslatePoint(new Point(cartao.Bounds.Width / 2, cartao.Bounds.Height / 2), janela)!.Value;
        Assert.True(centro.X > janela.Bounds.Width / 2 && centro.Y > janela.Bounds.Height / 2, $"card at {centro}, not bottom-right");
    }

    [AvaloniaFact]
    public void Navegacao2DMenuDeOpcoesPedeConfiguracao()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var pedidas = new List<TiposTelas>();
        tela.ShowScreenAction += pedidas.Add;

        // The icons of the expander, the power button and the refill button must all be loaded.
        // Once expanded, the menu lists image buttons, and the first of them must request the
        // configuration screen.
        var expansor = tela.Achar<ButtonContentExpander>("ExpanderSupEsquerdo");
        Assert.All([expansor.CbCheckedIcon, expansor.CbUncheckedIcon, tela.Achar<CustomButton>("powerButton").CheckedIcon,
            tela.Achar<VIconButton>("botaoAbastecer").VNormalIcon, tela.Achar<VIconButton>("botaoAbastecer").VPressedIcon], Assert.NotNull);
        expansor.IsExpanded = true;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        var botoes = expansor.GetVisualDescendants().OfType<Button>().Where(b => b.Content is Image).ToList();
        janela.Tocar(botoes[0]);

        Assert.Equal([TiposTelas.ApresentacaoConfiguracao], pedidas);
    }

    /// <summary>
    /// Returns the first visual descendant of type T that meets the condition. First throws when
    /// none does, which fails the test.
    /// </summary>
    private static T Achar<T>(Control raiz, Func<T, bool> condicao) where T : Control =>
        raiz.GetVisualDescendants().OfType<T>().First(condicao);

    [AvaloniaFact]
    public void TesteRpmMaximoMostraORpmQueOMotorAlcancou()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTesteRPMMaximoEletrico>();
        var controlador = Controlador(janela);
        // The screen must show the controller's motor name.
        Assert.Contains(Textos(tela), t => t.Text == controlador.Motor.Nome);

        // Iniciar opens a confirmation whose Testar button is searched from the window. After two
        // simulated seconds, the RPM reached is read before stopping, and the stopped screen must
        // show that same value.
        janela.Tocar(tela.Achar<VButton>("iniciarButton"));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        janela.Tocar(Achar<VButton>(janela, b => b.VText == "Testar"));
        Assert.True(controlador.TesteRpm.EmAndamento);

        controlador.Avancar(TimeSpan.FromSeconds(1));
        controlador.Avancar(TimeSpan.FromSeconds(1));
        var alcancado = controlador.Motor.RpmReal;
        janela.Tocar(tela.Achar<VButton>("pararButton"));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.False(controlador.TesteRpm.EmAndamento);
        Assert.True(alcancado > 0);
        Assert.Contains(Textos(tela), t => t.Text == alcancado.ToString());
    }

    [AvaloniaFact]
    public void ListaDeAlarmesPaginaOsAlarmesDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao.ApresentacaoListaDeAlarmes>();
        var controlador = Controlador(janela);
        // Eight alarms are added straight to the controller's list, with the boolean flag
        // alternating between them. LoadPagedItems then builds the pages from that list.
        for (var i = 0; i < 8; i++)
            controlador.ListaAlarmes.Add(new(Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes.FabricaIdentidadeAlarmeFertil.MotorParado,
                $"Alarme {i}", "", i % 2 == 0, DateTime.Now));
        tela.ModeloApresentacao.LoadPagedItems();
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        // A forced render tick lets the hit tests below run against rendered content.
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();
        // The first page shows Alarme 7 and the next page shows Alarme 0, so the last added alarm
        // is listed first. The eight alarms must fill exactly two pages.
        Assert.Contains(Textos(tela), t => t.Text == "Alarme 7");
        foreach (var nome in Textos(tela).Where(t => t.Name == "nomeDoAlarme"))
        {
            // Seen: a tap at the alarm's name lands on its own cell, not on what clips it.
            var visto = janela.InputHitTest(nome.TranslatePoint(new Point(nome.Bounds.Width / 2, nome.Bounds.Height / 2), janela)!.Value);
            Assert.True(visto == nome || visto == nome.Parent, $"{nome.Text} is hidden");
        }

        tela.ModeloApresentacao.NextPageCommand.Execute(null);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Contains(Textos(tela), t => t.Text == "Alarme 0");
        Assert.DoesNotContain(Textos(tela), t => t.Text == "Alarme 7");
        Assert.Equal((2, 2), (tela.ModeloApresentacao.CurrentPage, tela.ModeloApresentacao.TotalPages));
    }

    [AvaloniaFact]
    public void OperacaoAbasteceOTanque()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoOperacaoFertilEletrico>();
        var controlador = Controlador(janela);
        // A quantity of 250 must appear as text. Refilling then sets the tank to capacity, and the
        // label shows it formatted with no decimals.
        controlador.Produto1.QuantidadeKg = 250;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        Assert.Contains(Textos(tela), t => t.Text == "250");

        janela.Tocar(Achar<VTextButton>(tela, b => b.Command == tela.ModeloApresentacao.AbastecerTanqueCommand));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Equal(controlador.Produto1.CapacidadeKg, controlador.Produto1.QuantidadeKg);
        Assert.Contains(Textos(tela), t => t.Text == controlador.Produto1.CapacidadeKg.ToString("F0"));
    }

    [AvaloniaFact]
    public void InformacoesGpsMostramALeituraDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoInformacoesGpsFertilEletrico>();
        var controlador = Controlador(janela);

        // Satellite count and altitude set on the controller's status must appear among the
        // screen's texts.
        controlador.StatusControlador.NumSatelites = 17;
        controlador.StatusControlador.Altitude = 612;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        var textos = Textos(tela).Select(t => t.Text).ToList();
        Assert.Contains("17", textos);
        Assert.Contains("612", textos);
    }

    [AvaloniaFact]
    public void TabelaDeDosesMostraAsDosesDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTabelaDeDosesEletrico>();
        var controlador = Controlador(janela);
        controlador.Produto1.Dose3 = 275;

        // Dose3 changes after the screen was first shown, so the screen is detached and attached
        // again to read the doses anew. The table must then show the dose with its Kg/ha unit.
        janela.Content = null;
        janela.Content = tela;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Contains(Textos(tela), t => t.Text == "275 Kg/ha");
    }

    /// <summary>Shows a screen whose children are registered as the program's registration does.</summary>
    internal static (JanelaPrincipal Janela, T Tela) MostrarComTelas<T>(params Type[] telas) where T : Control
    {
        // The program's own registrations are extended with the configuration registration and one
        // transient registration for each given type. The same types are also passed to
        // JanelaPrincipal. T is built with ActivatorUtilities, so its constructor arguments come
        // from the container without T itself being registered.
        var registros = JanelaPrincipal.Registros().Append(new Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.DependencyInversion.ApresentacaoFertilConfiguracaoContainerRegistration())
            .Append(new Solribex.Framework.Infraestrutura.DependencyInversion.ImmutableContainerBuilder(
                telas.Select(t => new Solribex.Infraestrutura.Dependency.ContainerRegistration(t, s => s.AddTransient(t)))));
        var janela = new JanelaPrincipal(Solribex.Infraestrutura.Dependency.ContainerBuilder.Build(registros.ToArray()), telas);
        var tela = ActivatorUtilities.CreateInstance<T>(janela.Servicos);
        janela.Content = tela;
        janela.Show();
        return (janela, tela);
    }

    /// <summary>
    /// The configuration walk below indexes this array, so its order matters. Index 5 is the
    /// application settings, 6 motor, 7 calibration test, 8 alarm list, 9 theoretical dose, 10 RPM
    /// test and 11 dose table.
    /// </summary>
    private static readonly Type[] TelasDoModulo =
    [
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ApresentacaoConfiguracaoFertilEletrico),
        typeof(ApresentacaoNavegacaoFertil2DEletrico), typeof(ApresentacaoNavegacaoFertil3DEletrico), typeof(ApresentacaoOperacaoFertilEletrico),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Dados.ApresentacaoRelatorioHidraulico),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoAplicativo),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar.ApresentacaoTesteCalibracaoHidraulico),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao.ApresentacaoListaDeAlarmes),
        typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose.ApresentacaoDoseTeoricaEletrico),
        typeof(ApresentacaoTesteRPMMaximoEletrico), typeof(ApresentacaoTabelaDeDosesEletrico),
    ];

    /// <summary>
    /// Opens the first ButtonListExpander, but only when its pane is closed. It then taps the first
    /// effectively visible VButton with the given text, so hidden buttons with the same text are
    /// skipped.
    /// </summary>
    private static void TocarMenu(Window janela, Control tela, string texto)
    {
        if (tela.GetLogicalDescendants().OfType<ButtonListExpander>().FirstOrDefault() is { IsPaneOpen: false } menu)
        {
            menu.IsPaneOpen = true;
            Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        }
        janela.Tocar(Achar<VButton>(tela, b => b.VText == texto && b.IsEffectivelyVisible));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// ScreenShown holds the module's current child screen. That screen's top-left expander is
    /// opened and its first image button tapped, which asks for configuration. The ContentControl
    /// is returned so callers can check which screen it now shows.
    /// </summary>
    private static ContentControl AbrirConfiguracaoNoModulo(Window janela, Control modulo)
    {
        var conteudo = modulo.Achar<ContentControl>("ScreenShown");
        var expansor = ((Control)conteudo.Content!).Achar<ButtonContentExpander>("ExpanderSupEsquerdo");
        expansor.IsExpanded = true;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        janela.Tocar(expansor.GetVisualDescendants().OfType<Button>().First(b => b.Content is Image));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        return conteudo;
    }

    [AvaloniaFact]
    public void ModuloComecaNaNavegacaoETrocaDeTelaAPedidoDosFilhos()
    {
        var janela = Hospedagem.Abrir("ApresentacaoSeletorFertilEletricoMapas");
        var tela = (Control)janela.Content!;
        var controlador = Controlador(janela);
        var relogio = tela.Achar<Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
        // After one simulated second, the header's seconds text must equal the controller's clock
        // formatted as HH:mm:ss.
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Assert.Equal(controlador.StatusControlador.Horario.ToString("HH:mm:ss"), relogio.VSecondText);
        var conteudo = tela.Achar<ContentControl>("ScreenShown");
        // The module starts on the 2D navigation screen.
        var navegacao = Assert.IsType<ApresentacaoNavegacaoFertil2DEletrico>(conteudo.Content);

        AbrirConfiguracaoNoModulo(janela, tela);
        var configuracao = Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ApresentacaoConfiguracaoFertilEletrico>(conteudo.Content);

        TocarMenu(janela, configuracao, "Navegação");
        // Assert.Same proves the module returns to the same navigation instance rather than
        // building a new one.
        Assert.Same(navegacao, conteudo.Content);

        var expansor = navegacao.Achar<ButtonContentExpander>("ExpanderSupEsquerdo");
        expansor.IsExpanded = true;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        // The navigation menu's second image button reopens configuration, and again it must be
        // the same instance.
        janela.Tocar(expansor.GetVisualDescendants().OfType<Button>().Where(b => b.Content is Image).ElementAt(1));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        Assert.Same(configuracao, conteudo.Content);
    }

    [AvaloniaFact]
    public void ConfiguracaoAbreCadaTelaDoMenuEVoltaAEscolhaDoControlador()
    {
        var janela = Hospedagem.Abrir("ApresentacaoOpcoesControlador");
        var escolha = (Control)janela.Content!;
        // Tapping the electric card on the controller choice screen replaces the window content
        // with the module selector.
        janela.Tocar(escolha.Achar<Control>("VccCardFertilEletrico"));
        var tela = Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ApresentacaoSeletorFertilEletricoMapas>(janela.Content);
        var controlador = Controlador(janela);
        var configuracao = (Control)AbrirConfiguracaoNoModulo(janela, tela).Content!;
        var sub = configuracao.Achar<ContentControl>("ContentConfiguracao");

        // Each path's menu texts are tapped in order, and the path must end with the expected type
        // shown in ContentConfiguracao. Every path continues from the menu state the previous one
        // left.
        foreach (var (caminho, tipo) in new (string[], Type)[]
                 {
                     (["Configuração", "Sistema", "Ajustes"], TelasDoModulo[5]), (["Voltar", "Configuração", "Motor"], TelasDoModulo[6]),
                     (["Dose"], TelasDoModulo[9]), (["Calibrar", "RPM Máximo"], TelasDoModulo[10]), (["Calibração"], TelasDoModulo[7]),
                     (["Tabela"], TelasDoModulo[11]), (["Voltar", "Alarmes"], TelasDoModulo[8]),
                 })
        {
            foreach (var texto in caminho)
                TocarMenu(janela, configuracao, texto);
            Assert.IsType(tipo, sub.Content);
            // The shared screens' Voltar (the model's ComandoVoltar) keeps the user in the module.
            if (((Control)sub.Content!).GetVisualDescendants().OfType<Button>().FirstOrDefault(b => b.Command != null
                    && b.Command == (((Control)sub.Content).DataContext as Solribex.Maquina.Controladores.ModeloApresentacao.ModeloApresentacaoBase)?.ComandoVoltar) is { } voltar)
            {
                janela.Tocar(voltar);
                Assert.Same(tela, janela.Content);
            }
        }

        // After returning to navigation and then to configuration, the controller is switched on.
        // Selecionar Aplicação, confirmed with Sim, must return the window to the choice screen
        // and turn the controller off.
        TocarMenu(janela, configuracao, "Navegação");
        AbrirConfiguracaoNoModulo(janela, tela);
        controlador.Ligar(true);
        janela.Tocar(Achar<VButton>(configuracao, b => b.VText == "Selecionar Aplicação"));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        janela.Tocar(Achar<VButton>(janela, b => b.VText == "Sim"));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Same(escolha, janela.Content);
        Assert.False(controlador.StatusControlador.Status);
    }

    [AvaloniaFact]
    public void DoseTeoricaTaxaFixaSalvaAsTresDosesNoControlador()
    {
        var (janela, tela) = MostrarComTelas<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose.ApresentacaoDoseTeoricaEletrico>();
        var controlador = Controlador(janela);
        var salvas = (controlador.Produto1.Dose1, controlador.Produto1.Dose2, controlador.Produto1.Dose3);
        var salvar = Achar<Control>(tela, c => c is VTextButtonWithLeftIcon { VText: "Salvar" } || c is VTextButton { VText: "Salvar" });

        // Saving with Dose2 left blank must change none of the three doses.
        tela.Achar<Control>("Dose2").GetVisualDescendants().OfType<TextBox>().First().Text = "";
        janela.Tocar(salvar);
        Assert.Equal(salvas, (controlador.Produto1.Dose1, controlador.Produto1.Dose2, controlador.Produto1.Dose3));
        Thread.Sleep(600); // the user taps again later: a second tap at once would be a double tap

        // With all three fields filled, saving stores them, and the commanded dose becomes Dose1,
        // which is 110.
        foreach (var (nome, valor) in new[] { ("Dose1", "110"), ("Dose2", "160"), ("Dose3", "210") })
            tela.Achar<Control>(nome).GetVisualDescendants().OfType<TextBox>().First().Text = valor;
        janela.Tocar(salvar);

        Assert.Equal((110f, 160f, 210f), (controlador.Produto1.Dose1, controlador.Produto1.Dose2, controlador.Produto1.Dose3));
        Assert.Equal(110f, controlador.Comando.DoseProduto1);
    }

    [AvaloniaFact]
    public void DoseTeoricaTaxaVariadaSalvaOMapaImportadoEOMostra()
    {
        var fabrica = new NetTopologySuite.Geometries.GeometryFactory();
        // Area builds a 10 × 10 square starting at x0, carrying ID and DOSE attributes. The two
        // squares sit side by side, 0 to 10 with dose 120 and 10 to 20 with dose 250. They are
        // written to in-memory shapefile streams.
        NetTopologySuite.Features.Feature Area(double x0, double dose) => new(
            fabrica.CreatePolygon([new(x0, 0), new(x0 + 10, 0), new(x0 + 10, 10), new(x0, 10), new(x0, 0)]),
            new NetTopologySuite.Features.AttributesTable { { "ID", (int)x0 }, { "DOSE", dose } });
        MemoryStream shp = new(), shx = new(), dbf = new(), prj = new();
        NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures([Area(0, 120), Area(10, 250)], shp, shx, dbf, prj, "", System.Text.Encoding.UTF8);
        var (janela, tela) = MostrarComTelas<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose.ApresentacaoDoseTeoricaEletrico>(
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose.ApresentacaoDoseTaxaVariada));
        var controlador = Controlador(janela);

        janela.Tocar(tela.Achar<Control>("Variada"));
        // The parser gets new streams over the written bytes, so reading starts at position zero.
        // Saving the imported map must turn variable rate on.
        tela.ModeloApresentacao.ShapeMap = Solribex.Mathematics.Infraestrutura.Shapefile.ShapefileParser.ReadShapeFile(new MemoryStream(shp.ToArray()), new MemoryStream(dbf.ToArray()));
        janela.Tocar(Achar<Control>(tela, c => c is VTextButtonWithLeftIcon { VText: "Salvar" } || c is VTextButton { VText: "Salvar" }));
        Assert.True(controlador.Comando.TaxaVariada);

        tela.ModeloApresentacao.ComandoVisualizarMapa.Execute(null);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        // Viewing the map replaces the window content with the variable-rate screen.
        var mapa = Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose.ApresentacaoDoseTaxaVariada>(janela.Content);
        var controle = mapa.Achar<Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia>("MapaShapeMaquinaUiComponent");
        // A click three quarters across the map control, at its vertical middle, is expected to
        // fall on the right square, whose dose 250 must then be shown.
        var direita = controle.TranslatePoint(new Avalonia.Point(controle.Bounds.Width * 0.75, controle.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(direita, Avalonia.Input.MouseButton.Left);
        janela.MouseUp(direita, Avalonia.Input.MouseButton.Left);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Contains(Textos(mapa), t => t.Text == "250");
    }

    [AvaloniaFact]
    public void MapaDeTrabalhoDesenhaAFaixaTrabalhada()
    {
        var (janela, tela) = Hospedagem.Mostrar<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dados.ApresentacaoMapaEletrico>();
        var controlador = Controlador(janela);
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(10);

        // Three simulated seconds with the controller on at 10 km/h must yield two worked strips,
        // and the last strip carries the current real dose.
        controlador.Avancar(TimeSpan.FromSeconds(1));
        controlador.Avancar(TimeSpan.FromSeconds(1));
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        var faixas = tela.Achar<Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaShapeMaquinaUISkia>("MapaShapeMaquinaUiComponent").ColecaoDeInformacaoShapePoligono!.ToList();
        Assert.Equal(2, faixas.Count);
        Assert.Equal(controlador.Sensores.DoseRealUm, faixas[^1].Dose);
    }

    [AvaloniaFact]
    public void StatusMostraOEstadoDeCadaCartao()
    {
        var (_, tela) = Hospedagem.Mostrar<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ApresentacaoStatusEletrico>();

        // Each status card's text must agree with its background state: Connected, Disconnected,
        // or any other state shown as no fuel.
        foreach (var nome in new[] { "gpsCard", "pilotoCard", "motorCard", "tanqueCard" })
        {
            var cartao = tela.Achar<Solribex.Apresentacao.Avalonia.Cards.VCardInfo>(nome);
            Assert.Equal(cartao.VCardBackgroundEnum switch
            {
                Solribex.Apresentacao.Avalonia.Cards.Enums.VCardInfoBackgroundState.Connected => "Conectado",
                Solribex.Apresentacao.Avalonia.Cards.Enums.VCardInfoBackgroundState.Disconnected => "Desconectado",
                _ => "Sem Combustível"
            }, cartao.VCardStatusText);
        }
    }

    [AvaloniaFact]
    public void InformacaoDoSistemaMostraNumeroDeSerieEVersao()
    {
        var (_, tela) = Hospedagem.Mostrar<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Sistemas.ApresentacaoInformacaoDoSistemaEletrico>();

        Assert.Contains(Textos(tela), t => t.Text == "7232738557952");
        Assert.Contains(Textos(tela), t => t.Text == "1.0.1");
    }

    [AvaloniaFact]
    public void Navegacao2DPintaOEstadoDoEquipamento()
    {
        var (janela, _) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);
        var host = Solribex.Maquina.Apresentacao.App.ControladorApresentacaoAplicativo;

        // The host's equipment colour follows the controller. On and moving at 8 km/h gives one
        // colour, and off and stopped gives another.
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(8);
        Assert.Equal("#54FF9F", host.CorEstadoEquipamento);

        controlador.Ligar(false);
        controlador.DefinirVelocidadeSimulada(0);
        Assert.Equal("#CBCBCB", host.CorEstadoEquipamento);
    }

    [AvaloniaFact]
    public void Navegacao2DPausarNaoContaAreaEnquantoPausado()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);
        var host = Solribex.Maquina.Apresentacao.App.ControladorApresentacaoAplicativo;
        // The pause button is taken as the first VToggleButton that has no Name.
        var pausar = Achar<VToggleButton>(tela, b => b.Name == null);
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(8);

        // While paused, ten simulated seconds add no area, and the button is checked with its icon
        // path loaded. The host must also show the paused colour. Unpausing lets area grow again
        // and restores the working colour.
        janela.Tocar(pausar);
        controlador.Avancar(TimeSpan.FromSeconds(10));
        Assert.Equal(0f, controlador.Indicadores.AreaTrabalhada.Value);
        Assert.True(pausar.IsChecked);
        Assert.NotNull(pausar.GetVisualDescendants().OfType<Avalonia.Controls.Shapes.Path>().Single().Data);
        Assert.Equal("#80FFFC", host.CorEstadoEquipamento);

        Thread.Sleep(600); // the user taps again later: a second tap at once would be a double tap
        janela.Tocar(pausar);
        controlador.Avancar(TimeSpan.FromSeconds(10));
        Assert.True(controlador.Indicadores.AreaTrabalhada.Value > 0);
        Assert.False(pausar.IsChecked);
        Assert.Equal("#54FF9F", host.CorEstadoEquipamento);
    }

    [AvaloniaFact]
    public void NavegacaoPosicionalMostraAlarmesELigaSecoesEPerspectiva()
    {
        var (janela, tela) = Hospedagem.Mostrar<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ApresentacaoNavegacaoFertil2DPosicional>();
        var controlador = Controlador(janela);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        // Losing the GPS signal must show exactly one notification card carrying the GPS-loss
        // text.
        controlador.DefinirSinalGps(false);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        var cartao = Assert.Single(janela.GetVisualDescendants().OfType<NotificationCard>());
        Assert.Contains(Textos(cartao), t => t.Text == Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources.StringsFertil.PerdaDeSinalGPS);

        var secao = controlador.Secoes[0];
        // The section's status button is found by its DataContext, and tapping it switches the
        // first section off.
        janela.Tocar(Achar<Solribex.Apresentacao.Avalonia.Buttons.VStatusButton>(tela, b => b.DataContext == secao));
        Assert.False(secao.Ativo);

        // The view menu is expanded before the perspective button is tapped, and that tap must
        // turn perspective mode on.
        tela.Achar<ButtonContentExpander>("MenuVistaExpander").IsExpanded = true;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        janela.Tocar(tela.Achar<VButton>("BotaoPerspectiva"));
        Assert.True(tela.ModeloApresentacao.PerspectiveMode);
    }
}
