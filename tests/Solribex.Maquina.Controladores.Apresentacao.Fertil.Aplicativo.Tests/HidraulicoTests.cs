/*
 * Headless Avalonia UI tests that drive the hydraulic fertilizer screens through taps and typed
 * text, then check both what is shown and what the simulated controller records. A test either
 * builds the whole hydraulic module through Modulo, with its own container holding the frame's
 * child screens, or shows a single screen through Hospedagem.Mostrar. In both cases the controller
 * is taken from the window and stepped by hand with Avancar, so simulated time passes only when a
 * test asks for it. Small helpers find visible text blocks and buttons by their text, type into
 * inputs, open expander menus and record back-navigation requests. Most state changes are followed
 * by Dispatcher.UIThread.RunJobs before asserting, so that queued UI work has run.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.ToggleSwitches;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulicoTresProdutos;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;
using Xunit;

using static Fertil.Tests.Hospedagem;

namespace Fertil.Tests;

/// <summary>
/// Each AvaloniaFact runs under Avalonia's headless xUnit support, which supplies a UI thread and
/// lets windows be shown without a display.
/// </summary>
public class HidraulicoTests
{
    /// <summary>
    /// Only effectively visible TextBlocks count, and the comparison is exact, so text on a hidden
    /// panel does not match and "1" does not match "10".
    /// </summary>
    private static bool Mostra(Control raiz, string texto) =>
        raiz.GetVisualDescendants().OfType<TextBlock>().Any(t => t.IsEffectivelyVisible && t.Text == texto);

    /// <summary>
    /// The match goes through VButton.VText, so a control of type T that is not a VButton gives
    /// null and is never chosen. First throws when nothing visible matches, and the test then fails
    /// at the lookup rather than at an assertion.
    /// </summary>
    private static T Botao<T>(Control raiz, string texto) where T : Control =>
        raiz.GetVisualDescendants().OfType<T>().First(b => b.IsEffectivelyVisible && (b as VButton)?.VText == texto);

    private static void Digitar(Control caixa, string texto)
    {
        // Writes into the first TextBox inside the wrapper, such as a VTextBoxWithLabel, and then
        // runs queued jobs so that checks like a save button's enabled state see the new text.
        caixa.GetVisualDescendants().OfType<TextBox>().First().Text = texto;
        Dispatcher.UIThread.RunJobs();
    }

    private static void Abrir(Window janela, ButtonContentExpander menu)
    {
        // Flushing pending work first lets the expander's visual tree exist before it is searched
        // for its first Button, which is the one tapped to open it.
        Dispatcher.UIThread.RunJobs();
        janela.Tocar(menu.GetVisualDescendants().OfType<Button>().First());
        // After the tap, jobs run and layout is updated, so the opened content is laid out and its
        // buttons can be found as effectively visible.
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
    }

    private static Func<bool> Voltou(Window janela)
    {
        // The flag is captured by both the handler and the returned probe. The probe must be made
        // before the action that should navigate back, because a request raised earlier is not
        // seen.
        var voltou = false;
        ((Fertil.Host.JanelaPrincipal)janela).Servicos.GetRequiredService<Navegador>().VoltarSolicitado += _ => voltou = true;
        return () => voltou;
    }

    /// <summary>The hydraulic frame, its children registered as the program's registration does.</summary>
    private static (JanelaPrincipal Janela, ApresentacaoSeletorFertilHidraulicoMapas Tela) Modulo()
    {
        // Every screen the frame may show. Each type is registered below as transient, so every
        // resolution gives a new instance, and the same array is passed to the window.
        Type[] telas =
        [
            typeof(ApresentacaoSeletorFertilHidraulicoMapas), typeof(ApresentacaoConfiguracaoFertilHidraulico),
            typeof(ApresentacaoNavegacaoFertil2DHidraulico), typeof(ApresentacaoTrabalhoHidraulico), typeof(ApresentacaoRelatorioHidraulico),
            typeof(ApresentacaoConfiguracaoDoReservatorioHidraulico), typeof(ApresentacaoTesteCalibracaoHidraulico),
            typeof(ApresentacaoTesteVolumeHidraulico), typeof(ApresentacaoTesteRPMMaximo), typeof(ApresentacaoTabelaDeDosesHidraulico),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoListaDeAlarmes),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoConfiguracaoTanque),
        ];
        // The container joins the application's own registrations, the fertil configuration
        // registration and one transient registration per screen type.
        var registros = JanelaPrincipal.Registros()
            .Append(new Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.DependencyInversion.ApresentacaoFertilConfiguracaoContainerRegistration())
            .Append(new ImmutableContainerBuilder(telas.Select(t => new ContainerRegistration(t, s => s.AddTransient(t)))));
        var janela = new JanelaPrincipal(ContainerBuilder.Build(registros.ToArray()), telas);
        janela.Show();
        janela.Abrir(typeof(ApresentacaoSeletorFertilHidraulicoMapas));
        Dispatcher.UIThread.RunJobs();
        // The cast expects the opened screen to be the window content; any other content makes the
        // cast throw.
        return (janela, (ApresentacaoSeletorFertilHidraulicoMapas)janela.Content!);
    }

    /// <summary>
    /// The module embeds its current child screen in the ContentControl named "ScreenShown". The
    /// result is null while nothing is embedded.
    /// </summary>
    private static object? Mostrado(ApresentacaoSeletorFertilHidraulicoMapas modulo) => modulo.Achar<ContentControl>("ScreenShown").Content;

    /// <summary>
    /// The menu is searched inside the screen currently embedded in the module, so that screen must
    /// be a Control that has this expander. botao indexes the menu's VButtons in visual order: the
    /// tests use 0 for configuration, 1 for the tank and 2 for the calibration test.
    /// </summary>
    private static void MenuDaNavegacao(JanelaPrincipal janela, ApresentacaoSeletorFertilHidraulicoMapas modulo, int botao)
    {
        var menu = ((Control)Mostrado(modulo)!).Achar<ButtonContentExpander>("ExpanderSupEsquerdo");
        Abrir(janela, menu);
        janela.Tocar(menu.GetVisualDescendants().OfType<VButton>().ElementAt(botao));
        Dispatcher.UIThread.RunJobs();
    }

    [AvaloniaFact]
    public void ModuloComecaNaNavegacaoEMostraOsAlarmesDoControlador()
    {
        var (janela, modulo) = Modulo();
        // The module starts on the 2D navigation screen.
        Assert.IsType<ApresentacaoNavegacaoFertil2DHidraulico>(Mostrado(modulo));

        // Only the GPS signal changes here, with no navigation, yet the alarm text must still
        // appear in the window.
        Controlador(janela).DefinirSinalGps(false);
        Dispatcher.UIThread.RunJobs();
        Assert.True(Mostra(janela, "Perda de Sinal GPS."));
    }

    [AvaloniaFact]
    public void ModuloAbreConfiguracaoTanqueEDados()
    {
        var (janela, modulo) = Modulo();
        // Index 0 swaps only the module's embedded screen, and the window content stays the
        // module.
        MenuDaNavegacao(janela, modulo, 0);
        Assert.IsType<ApresentacaoConfiguracaoFertilHidraulico>(Mostrado(modulo));

        // Returning the module to navigation makes the upper-left menu available again.
        janela.Tocar(Botao<VButton>(modulo, "Navegação"));
        MenuDaNavegacao(janela, modulo, 2);
        // Index 2 replaces the whole window content, unlike index 0.
        Assert.IsType<ApresentacaoTesteCalibracaoHidraulico>(janela.Content);

        // Voltar brings the module back as window content, which the next menu lookup relies on.
        janela.Voltar();
        MenuDaNavegacao(janela, modulo, 1);
        Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoConfiguracaoTanque>(janela.Content);
    }

    [AvaloniaFact]
    public void ConfiguracaoAbreAlarmesETrabalhoEOTanqueDoTrabalho()
    {
        var (janela, modulo) = Modulo();
        MenuDaNavegacao(janela, modulo, 0);
        var configuracao = (ApresentacaoConfiguracaoFertilHidraulico)Mostrado(modulo)!;
        var conteudo = configuracao.Achar<ContentControl>("ContentConfiguracao");

        // The Alarme entry fills the "ContentConfiguracao" area and leaves the rest of the screen
        // in place.
        janela.Tocar(Botao<VButton>(configuracao, "Alarme"));
        Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoListaDeAlarmes>(conteudo.Content);
        // This tap is made on the left bar expander's first Button that is not a VButton, before
        // the Trabalho entry is looked up among visible controls.
        janela.Tocar(configuracao.Achar<ButtonListExpander>("BarraEsquerdaExpander").GetVisualDescendants().OfType<Button>().First(b => b is not VButton));
        janela.Tocar(Botao<VButton>(configuracao, "Trabalho"));
        var trabalho = Assert.IsType<ApresentacaoTrabalhoHidraulico>(conteudo.Content);

        Dispatcher.UIThread.RunJobs();
        // The last visible VButton of the work panel opens tank configuration as window content,
        // not inside the configuration area.
        janela.Tocar(trabalho.GetVisualDescendants().OfType<VButton>().Last(b => b.IsEffectivelyVisible));
        Assert.IsType<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoConfiguracaoTanque>(janela.Content);
    }

    [AvaloniaFact]
    public void ConfiguracaoSelecionarAplicacaoVoltaAoSeletorEReiniciaOControlador()
    {
        var (janela, modulo) = Modulo();
        MenuDaNavegacao(janela, modulo, 0);
        var configuracao = (ApresentacaoConfiguracaoFertilHidraulico)Mostrado(modulo)!;
        var reiniciado = false;
        // The handler is attached before the delegate is invoked; otherwise the initialization
        // event would be missed.
        janela.Servicos.GetRequiredService<Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador.ModeloAplicacaoControladorFertilMotorHidraulico>()
            .EventoControladorInicializado += (_, _) => reiniciado = true;
        // The null-forgiving call throws if the screen has no restart delegate assigned.
        configuracao.ReiniciarControlador!();
        Assert.True(reiniciado);

        var voltou = Voltou(janela);
        janela.Tocar(Botao<VButton>(configuracao, "Selecionar Aplicação"));
        // Selecting an application asks for confirmation. Last takes the visible "Sim" found
        // latest in the visual tree.
        janela.Tocar(janela.GetVisualDescendants().OfType<VButton>().Last(b => b.IsEffectivelyVisible && b.VText == "Sim"));
        Dispatcher.UIThread.RunJobs();
        Assert.True(voltou());
    }

    [AvaloniaFact]
    public void Navegacao2DLigaCorteAutomaticoEDesligaSecaoTocadaComOCorte()
    {
        // This screen is shown on its own, outside the module, so its controls are reached
        // directly.
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DHidraulico>();
        var controlador = Controlador(janela);

        var ligar = tela.Achar<CustomButton>("powerButton");
        var corte = tela.Achar<VToggleButton>("BotaoCorteAutomatico");

        janela.Tocar(ligar);
        janela.Tocar(corte);
        // Powering on and then enabling automatic cut must set both flags in the controller's
        // status, not just in the toggles.
        Assert.True(controlador.StatusControlador is { Status: true, CorteSecao: true });
        Assert.True(ligar.IsChecked);
        Assert.True(corte.IsChecked);

        // Tapping the first section border switches off section 0 and also clears automatic cut,
        // in the controller and on its toggle.
        janela.Tocar(tela.GetVisualDescendants().OfType<Border>().First(b => b.Name == "NumSecoe"));
        Assert.False(controlador.Secoes[0].Ativo);
        Assert.False(controlador.StatusControlador.CorteSecao);
        Assert.False(corte.IsChecked);

        // Switching off from the controller side must uncheck the power button, so the binding
        // reacts to controller changes as well as taps.
        controlador.Ligar(false);
        Assert.False(ligar.IsChecked);
    }

    [AvaloniaFact]
    public void Navegacao2DAcendeADoseDoControladorEADoseTocada()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DHidraulico>();
        var controlador = Controlador(janela);
        // The method group maps each name to its GroupButton, in the order Um, Dois, Tres.
        var doses = new[] { "RbDoseUm", "RbDoseDois", "RbDoseTres" }.Select(tela.Achar<GroupButton>).ToArray();

        Dispatcher.UIThread.RunJobs();
        controlador.SelecionarDose(3); // as the work panel does
        // Dose numbers start at 1: selecting 3 lights only RbDoseTres, and tapping RbDoseDois
        // below makes DoseSelecionada 2.
        Assert.Equal([false, false, true], doses.Select(d => d.IsChecked == true));

        janela.Tocar(doses[1]);
        Assert.Equal(2, controlador.DoseSelecionada);
        Assert.Equal([false, true, false], doses.Select(d => d.IsChecked == true));
    }

    [AvaloniaFact]
    public void Navegacao2DPerspectivaZoomEPaineis()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DHidraulico>();
        var controlador = Controlador(janela);
        var mapa = tela.Achar<MapaShapeMaquinaUISkia>("MapaShapeMaquinaUiComponent");
        var menu = tela.Achar<ButtonContentExpander>("MenuVistaExpander");
        Abrir(janela, menu);
        var botoes = menu.GetVisualDescendants().OfType<VButton>().ToList();
        var zoom = mapa.Zoom;

        // Between them, the first two view-menu buttons turn on perspective and raise the zoom
        // above its starting value. The test does not separate which button does which.
        janela.Tocar(botoes[0]);
        janela.Tocar(botoes[1]);
        Assert.True(mapa.PerspectiveMode);
        Assert.True(mapa.Zoom > zoom);

        // Power on, a simulated speed of 10 and two one-second steps give the panels live values
        // to show.
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(10);
        controlador.Avancar(TimeSpan.FromSeconds(1));
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Dispatcher.UIThread.RunJobs();
        // Frame4 shows the first real RPM with two decimals, the tachometer shows the simulated
        // speed, and the tank bar matches the product's percentage to three decimal places.
        Assert.Equal(controlador.Sensores.RpmRealUm.ToString("F2"), tela.Achar<InformationFrame>("Frame4").DadoString);
        Assert.Equal(10, tela.GetVisualDescendants().OfType<Solribex.Apresentacao.Graficos.Avalonia.TachometerUI>().Single().Valor);
        Assert.Equal(controlador.Produto1.PercentualTanque, tela.Achar<Solribex.Apresentacao.Avalonia.ProgressBars.VIndicatorBarWithPercentage>("IndicadorBar1").VBarValue, 3);
        Assert.Single(mapa.Poligonos);
        // The vehicle point's Y must equal the controller's latitude.
        Assert.Equal(controlador.StatusControlador.Posicao.Latitude, Assert.IsType<Solribex.Mathematics.Model.GeoMapping.PontoGeo>(mapa.SelectedVehiclePosicaoGps).Y);
    }

    [AvaloniaFact]
    public void TrabalhoSimulaVelocidadeSelecionaDoseEMostraLargura()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTrabalhoHidraulico>();
        var controlador = Controlador(janela);
        var mais = tela.Achar<VButton>("plusVelocidadeButton");
        // The plus button stays disabled until the speed simulation switch is turned on.
        Assert.False(mais.IsEffectivelyEnabled);

        janela.Tocar(tela.Achar<VToggleSwitch>("velocidadeSwitch"));
        janela.Tocar(mais);
        janela.Tocar(mais);
        janela.Tocar(tela.Achar<VButton>("minusVelocidadeButton"));
        // Two plus taps and one minus tap end at 1, which holds for a start of 0 and a step of 1.
        Assert.Equal(1, controlador.Sensores.VelocidadeSimulada);

        janela.Tocar(tela.Achar<GroupButton>("dose2"));
        // Choosing dose2 copies product 1's second dose into the command sent to the controller.
        Assert.Equal(controlador.Produto1.Dose2, controlador.Comando.DoseProduto1);

        // The first CustomButton on this screen is the power button. After it, the status is on
        // and the texts "12" and the tank percentage with two decimals must be visible.
        janela.Tocar(tela.GetVisualDescendants().OfType<CustomButton>().First());
        Assert.True(controlador.StatusControlador.Status);
        Assert.True(Mostra(tela, "12"));
        Assert.True(Mostra(tela, controlador.Produto1.PercentualTanque.ToString("F2")));
    }

    [AvaloniaFact]
    public void TesteVolumeParaNosGirosPedidosEDaGirosVezesKgPorGiro()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTesteVolumeHidraulico>();
        var controlador = Controlador(janela);
        // The test settings saved by the application settings (Instalação → Aplicativo).
        (controlador.Calibracao.GirosAlvo, controlador.Calibracao.RpmCalibracao) = (10, 70);
        // Jobs run so the inputs show the values just set on the controller before they are
        // compared.
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(("10", "70"), (tela.Achar<VTextBoxWithLabel>("girosInput").VText, tela.Achar<VTextBoxWithLabel>("rpmInput").VText));
        janela.Tocar(tela.Achar<VTextButton>("iniciarButton"));
        // Each pass advances one simulated second until the controller reports the test as
        // finished.
        while (controlador.Calibracao.EmAndamento)
            controlador.Avancar(TimeSpan.FromSeconds(1));
        Dispatcher.UIThread.RunJobs();

        Assert.Equal(10, controlador.Calibracao.GirosContados, 3);
        // The shown volume is the target turns times kilograms per turn, with two decimals; for
        // example, 0.5 kg per turn gives five with two decimals.
        Assert.Equal((10 * controlador.Produto1.KgPorGiro).ToString("F2"), tela.Achar<TextBlock>("volumeText").Text);
    }

    /// <summary>
    /// Sets a target of 2 turns and the given RPM, then reloads the screen model's parameters so it
    /// reads them. It then taps start and answers the two dialogs, Continuar then Calibrar, in that
    /// order.
    /// </summary>
    private static (Window, ApresentacaoTesteCalibracaoHidraulico, ControladorFertilSimulado) Calibracao(float rpm)
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTesteCalibracaoHidraulico>();
        var controlador = Controlador(janela);
        controlador.Calibracao.GirosAlvo = 2;
        controlador.Calibracao.RpmCalibracao = rpm;
        tela.ModeloApresentacao.InitializarParametrosAplicativoSpreader();
        janela.Tocar(tela.Achar<VTextButton>("iniciarButton"));
        janela.Tocar(Botao<VButton>(janela, "Continuar"));
        janela.Tocar(Botao<VButton>(janela, "Calibrar"));
        return (janela, tela, controlador);
    }

    [AvaloniaFact]
    public void CalibracaoIniciaParaEGuardaAMediaDosPesos()
    {
        var (janela, tela, controlador) = Calibracao(60);
        // At 60 RPM the test has started by the time the helper returns.
        Assert.True(controlador.Calibracao.EmAndamento);
        while (controlador.Calibracao.EmAndamento)
            controlador.Avancar(TimeSpan.FromSeconds(1));
        Dispatcher.UIThread.RunJobs();

        // The lone comma, 2 and 4 are entered in turn, each followed by a new test or by saving.
        // TesteNumero is checked after each step.
        Digitar(tela.Achar<VTextBoxWithLabel>("pesoColetadoInput"), ",");
        janela.Tocar(tela.Achar<VButton>("novoTesteButton"));
        Assert.Equal(1, tela.TesteNumero);
        Digitar(tela.Achar<VTextBoxWithLabel>("pesoColetadoInput"), "2");
        janela.Tocar(tela.Achar<VButton>("novoTesteButton"));
        Assert.Equal(2, tela.TesteNumero);
        Digitar(tela.Achar<VTextBoxWithLabel>("pesoColetadoInput"), "4");
        janela.Tocar(tela.Achar<VButton>("saveButton"));
        // Saving asks for confirmation, and the last visible "Salvar" is taken as the confirming
        // button.
        janela.Tocar(janela.GetVisualDescendants().OfType<VButton>().Last(b => b.IsEffectivelyVisible && b.VText == "Salvar"));

        // 3 is the mean of 2 and 4, so the comma entry adds no weight. Kilograms per turn then
        // become 3 divided by the counted turns, for example 1.5 for 2 turns. Saving resets
        // TesteNumero to 1.
        Assert.Equal(3, controlador.Calibracao.PesoTotalCalibracao);
        Assert.Equal(3 / controlador.Calibracao.GirosContados, controlador.Produto1.KgPorGiro, 3);
        Assert.Equal(1, tela.TesteNumero);
    }

    [AvaloniaFact]
    public void CalibracaoPararParaOMotor()
    {
        var (janela, tela, controlador) = Calibracao(60);
        // Stopping ends the test and enables start again.
        janela.Tocar(tela.Achar<VTextButton>("pararButton"));
        Assert.False(controlador.Calibracao.EmAndamento);
        Assert.True(tela.Achar<VTextButton>("iniciarButton").IsEnabled);

        var voltou = Voltou(janela);
        // The first VTextButtonWithLeftIcon on this screen requests back-navigation.
        janela.Tocar(tela.GetVisualDescendants().OfType<VTextButtonWithLeftIcon>().First());
        Assert.True(voltou());
    }

    [AvaloniaFact]
    public void CalibracaoNaoIniciaNoRpmMinimo()
    {
        // 5 RPM is the controller's minimum (RpmLimiteMinimoP1): the test runs only above it.
        var (_, tela, controlador) = Calibracao(5);
        // At the minimum RPM, neither the controller's calibration nor the screen model's test has
        // started.
        Assert.False(controlador.Calibracao.EmAndamento);
        Assert.False(tela.ModeloApresentacao.TesteInicializado);
    }

    [AvaloniaFact]
    public void RelatorioMostraHorasPorcentagensEAbastecimentos()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoRelatorioHidraulico>();
        var controlador = Controlador(janela);
        // One simulated hour of work at speed 10, then a refill of 100 for product 1. The report
        // must then show "01:00", "100%" and "1".
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(10);
        controlador.Avancar(TimeSpan.FromHours(1));
        controlador.Abastecer(1, 100);
        Dispatcher.UIThread.RunJobs();

        Assert.True(Mostra(tela, "01:00"));
        Assert.True(Mostra(tela, "100%"));
        Assert.True(Mostra(tela, "1"));
    }

    [AvaloniaFact]
    public void GpsESistemaMostramOQueOControladorInforma()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoInformacoesGpsFertilHidraulico>();
        // Card contents are turned to strings so they can be compared with the controller's
        // satellite count as text.
        var cartoes = tela.GetLogicalDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard?.ToString()).ToList();
        Assert.Contains(Controlador(janela).StatusControlador.NumSatelites.ToString(), cartoes);

        // The system screen is shown separately and must list the machine's name.
        var (_, sistema) = Hospedagem.Mostrar<ApresentacaoInformacaoDoSistemaHidraulico>();
        Assert.Contains(Environment.MachineName, sistema.GetLogicalDescendants().OfType<TextBlockCard>().Select(c => c.ContentCard?.ToString()));
    }

    [AvaloniaFact]
    public void ReservatorioSalvaSoComCapacidadeEAlarme()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoDoReservatorioHidraulico>();
        var salvar = tela.Achar<VButton>("SaveButton");
        // An empty capacity keeps saving disabled; capacity and alarm level together enable it.
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox1"), "");
        Assert.False(salvar.IsEnabled);
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox1"), "800");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox2"), "120");
        Assert.True(salvar.IsEnabled);

        janela.Tocar(salvar);
        // Saving stores 800 kg as capacity and 120 kg as the alarm level on product 1, then shows
        // a success message that is closed.
        Assert.Equal(800, Controlador(janela).Produto1.CapacidadeKg);
        Assert.Equal(120, Controlador(janela).Produto1.NivelAlarmeKg);
        Assert.True(Mostra(janela, "Sucesso"));
        janela.Tocar(Botao<VButton>(janela, "Fechar"));

        TiposTelas? pedida = null;
        // Replacing ShowScreenAction records the screen that Voltar asks for instead of navigating
        // to it.
        tela.ShowScreenAction = t => pedida = t;
        janela.Tocar(Botao<VButton>(tela, "Voltar"));
        Assert.Equal(TiposTelas.ApresentacaoTanque, pedida);
    }

    [AvaloniaFact]
    public void ConfiguracaoDoAplicativoSalvaSoComOsQuatroCampos()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoDoAplicativoHidraulico>();
        var salvar = tela.Achar<VButton>("saveButton");
        // Only textBox1, 2, 3 and 5 are filled. Clearing textBox2 disables saving, and the button
        // is enabled once all four hold text.
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox1"), "20");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox2"), "");
        Assert.False(salvar.IsEnabled);
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox2"), "80");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox3"), "Ureia");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox5"), "7");
        Assert.True(salvar.IsEnabled);

        janela.Tocar(salvar);
        var controlador = Controlador(janela);
        // The fields map to target turns 20, calibration RPM 80, product name "Ureia" and
        // simulated speed 7, in that order.
        Assert.Equal((20, 80f, "Ureia", 7f), (controlador.Calibracao.GirosAlvo, controlador.Calibracao.RpmCalibracao, controlador.Produto1.Nome, controlador.Sensores.VelocidadeSimulada));
    }

    [AvaloniaFact]
    public void ModulosTresProdutosENenhumMostramBoasVindas()
    {
        // Both modules show only a fixed welcome text, which is what is checked.
        Assert.True(Mostra(Hospedagem.Mostrar<ApresentacaoFertilMotorHidraulicoTresProdutos>().Tela, "Welcome to Modulo Hidraulico Tres Produtos!"));
        Assert.True(Mostra(Hospedagem.Mostrar<ApresentacaoFertilNenhum>().Tela, "Bem-vindo ao Fertil Nenhum!"));
    }

    [AvaloniaFact]
    public void TesteRpmMaximoTabelaEDoseTeoricaMostramSuasTelas()
    {
        // Each of these screens is checked only for its title text.
        Assert.True(Mostra(Hospedagem.Mostrar<ApresentacaoTesteRPMMaximo>().Tela, "Teste RPM"));
        Assert.True(Mostra(Hospedagem.Mostrar<ApresentacaoTabelaDeDosesHidraulico>().Tela, "Tabela de Doses"));
        Assert.True(Mostra(Hospedagem.Mostrar<ApresentacaoDoseTeoricaTaxaFixa>().Tela, "Dose Teórica Taxa Fixa"));
    }
}
