/*
 * Tests the fixed-rate electric module's screens against the simulated controller. Each test shows
 * a screen through Hospedagem and taps its controls. It then flushes the UI dispatcher with
 * RunJobs so bindings and commands settle. Finally it checks both the controller's state and the
 * texts found in the visual tree.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Buttons.RadioButtons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.ProgressBars;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Xunit;

using static Fertil.Tests.Hospedagem;

namespace Fertil.Tests;

public class EletricoTaxaFixaTests
{
    private static List<string?> Textos(Control raiz) => raiz.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();

    /// <summary>
    /// Returns the first visual descendant of type T that meets the condition. First throws when
    /// nothing matches, which fails the test.
    /// </summary>
    private static T Achar<T>(Control raiz, Func<T, bool> condicao) where T : Control =>
        raiz.GetVisualDescendants().OfType<T>().First(condicao);

    [AvaloniaFact]
    public void TesteRpmMaximoRodaDepoisDoAvisoEMostraORpmAoVivo()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTesteRPMMaximoEletricoTaxaFixa>();
        var controlador = Controlador(janela);

        // Starting the test opens a confirmation, and its Testar button is searched from the whole
        // window rather than from the screen.
        janela.Tocar(Achar<VTextButton>(tela, b => b.VText == "Iniciar Teste"));
        Dispatcher.UIThread.RunJobs();
        janela.Tocar(Achar<VButton>(janela, b => b.VText == "Testar"));
        Dispatcher.UIThread.RunJobs();
        Assert.True(controlador.TesteRpm.EmAndamento);

        // One simulated second gives the motor a live reading, which the screen must show while
        // Parar Teste is enabled. Tapping it ends the test and disables the button.
        controlador.Avancar(TimeSpan.FromSeconds(1));
        Dispatcher.UIThread.RunJobs();
        Assert.Contains(controlador.Sensores.RpmRealUm.ToString(), Textos(tela));
        var parar = Achar<VTextButton>(tela, b => b.VText == "Parar Teste");
        Assert.True(parar.IsEnabled);

        janela.Tocar(parar);
        Dispatcher.UIThread.RunJobs();
        Assert.False(controlador.TesteRpm.EmAndamento);
        Assert.False(parar.IsEnabled);
    }

    [AvaloniaFact]
    public void ConfiguracoesGpsMostramOControladorESalvamNeleSoDepoisDeUmaMudanca()
    {
        // The GPS settings screen is opened by name, so janela.Content holds it. The save button
        // starts disabled because nothing yet differs from the controller's values.
        var janela = Hospedagem.Abrir(nameof(ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa));
        var gps = Controlador(janela).Gps;
        var tela = (Control)janela.Content!;
        var salvar = tela.Achar<VTextButton>("SaveButton");
        Dispatcher.UIThread.RunJobs();
        Assert.False(salvar.IsEffectivelyEnabled);
        // Escolhas reads janela.Content again on every call because reopening the screen replaces
        // the content. The three combo boxes, in tree order, must hold the controller's antenna
        // type, port and baud rate.
        object?[] Escolhas() => ((Control)janela.Content!).GetVisualDescendants().OfType<VComboBox>().Select(c => c.SelectedItem).ToArray();
        Assert.Equal([gps.TipoAntena, gps.Porta, gps.TaxaTransmissao], Escolhas());

        // Changing the last combo box, the baud rate, enables saving. Saving writes 115200 to the
        // controller and disables the button again.
        tela.GetVisualDescendants().OfType<VComboBox>().Last().SelectedItem = 115200;
        Dispatcher.UIThread.RunJobs();
        Assert.True(salvar.IsEffectivelyEnabled);

        janela.Tocar(salvar);
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(115200, gps.TaxaTransmissao);
        Assert.False(salvar.IsEffectivelyEnabled);

        // Reopening the screen shows the value read back from the controller. That proves the
        // value was stored there and not only kept by the old screen instance.
        janela.Abrir(typeof(ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa));
        Dispatcher.UIThread.RunJobs();
        Assert.Equal([gps.TipoAntena, gps.Porta, 115200], Escolhas());
    }

    [AvaloniaFact]
    public void InformacoesGpsMostramOStatusDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoInformacoesGpsFertilEletricoTaxaFixa>();
        var controlador = Controlador(janela);

        // Satellite count and heading are set on the controller's status object. Once the
        // dispatcher runs, they must appear as plain texts on the screen.
        controlador.StatusControlador.NumSatelites = 9;
        controlador.StatusControlador.Heading = 271;
        Dispatcher.UIThread.RunJobs();

        Assert.Contains("9", Textos(tela));
        Assert.Contains("271", Textos(tela));
    }

    [AvaloniaFact]
    public void OperacaoEscolheUmaDoseDeCadaVezEAbastece()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoOperacaoFertilEletricoTaxaFixa>();
        var controlador = Controlador(janela);

        // Tapping Dose3 and then Dose2 leaves only Dose2 checked and commands Dose2, so the three
        // toggles act as a single choice.
        janela.Tocar(tela.Achar<VToggleButton>("ButtonDose3"));
        janela.Tocar(tela.Achar<VToggleButton>("ButtonDose2"));
        Assert.Equal(controlador.Produto1.Dose2, controlador.Comando.DoseProduto1);
        Assert.Equal([false, true, false], new[] { "ButtonDose1", "ButtonDose2", "ButtonDose3" }.Select(n => tela.Achar<VToggleButton>(n).IsChecked == true));

        // With 100 kg in the tank, the refill command fills it up to CapacidadeKg.
        controlador.Produto1.QuantidadeKg = 100;
        janela.Tocar(Achar<VTextButton>(tela, b => b.Command == tela.ModeloApresentacao.ComandoAbrirAbastecimento));
        Assert.Equal(controlador.Produto1.CapacidadeKg, controlador.Produto1.QuantidadeKg);
    }

    [AvaloniaFact]
    public void InformacaoDoSistemaMostraNumeroDeSerieEVersao()
    {
        var (_, tela) = Hospedagem.Mostrar<ApresentacaoInformacaoDoSistemaEletricoTaxaFixa>();

        Assert.Contains("7232738557952", Textos(tela));
        Assert.Contains("1.0.1", Textos(tela));
    }

    [AvaloniaFact]
    public void Navegacao2DAplicaADoseLigaEMostraOsIndicadores()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletricoTaxaFixa>();
        var controlador = Controlador(janela);

        // Choosing the second dose both commands Dose2 and sets the screen's DoseDois flag. The
        // power button then turns the controller on.
        janela.Tocar(tela.Achar<VRadioButton>("RbDoseDois"));
        Assert.Equal(controlador.Produto1.Dose2, controlador.Comando.DoseProduto1);
        Assert.True(tela.DoseDois);

        janela.Tocar(tela.Achar<CustomButton>("powerButton"));
        Assert.True(controlador.StatusControlador.Status);

        // A real dose of 142 on the sensors must reach IndicadorBar2's value once the dispatcher
        // runs.
        controlador.Sensores.DoseRealUm = 142;
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(142, tela.Achar<VIndicatorBarWithDynamicColor>("IndicadorBar2").VBarValue);

        var pedidas = new List<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.TiposTelas>();
        tela.ShowScreenAction += pedidas.Add;
        foreach (var icone in new[] { "IconDados", "IconOperacao" })
        {
            // MenuOpcoesFechar is set and the dispatcher flushed before each icon, so every icon
            // is tapped from the same menu state. Icons are matched by reference to the resource
            // their VNormalIconOne holds. Each tap must add exactly one screen request, in order.
            tela.MenuOpcoesFechar = true;
            Dispatcher.UIThread.RunJobs();
            janela.Tocar(Achar<VButton>(tela, b => b.VNormalIconOne == tela.FindResource(icone)));
        }
        Assert.Equal([Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.TiposTelas.ApresentacaoDados,
            Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.TiposTelas.ApresentacaoOperacao], pedidas);
    }

    [AvaloniaFact]
    public void ConfiguracaoAbreAsTelasPelosGruposEAbasEVoltaANavegacao()
    {
        // The asserts below index into this array, so its order matters: 0 is the application
        // settings, 1 system information, 8 operation, 11 GPS settings and 12 GPS information.
        Type[] telas =
        [
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas.ApresentacaoConfiguracaoDoAplicativo),
            typeof(ApresentacaoInformacaoDoSistemaEletricoTaxaFixa), typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ApresentacaoCalibracao),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao.ApresentacaoConfiguracaoFertilMotor),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar.ApresentacaoDoseTeoricaTaxaFixa),
            typeof(ApresentacaoTesteRPMMaximoEletricoTaxaFixa), typeof(ApresentacaoTabelaDeDosesEletricoTaxaFixa), typeof(ApresentacaoListaDeAlarmesTaxaFixa),
            typeof(ApresentacaoOperacaoFertilEletricoTaxaFixa), typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoMapa),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao.ApresentacaoRelatorio),
            typeof(ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa), typeof(ApresentacaoInformacoesGpsFertilEletricoTaxaFixa),
            typeof(Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa),
        ];
        var (janela, tela) = EletricoTests.MostrarComTelas<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ApresentacaoConfiguracaoFertilEletricoTaxaFixa>(telas);
        Controlador(janela);
        var pedidas = new List<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.TiposTelas>();
        tela.ShowScreenAction += pedidas.Add;
        var conteudo = tela.Achar<ContentControl>("ContentConfiguracao");

        // The side drawer is a SplitView whose pane the headless platform does not lay out: its buttons are tapped
        // by raising the tap on them, and the group headers run their commands.
        void Tocar(Control controle)
        {
            // Toggle buttons and VTextButtonWithLeftIcon are kept off the command path. They
            // receive a raised tap instead, so their own tap handling runs.
            if (controle is Button { Command: { } comando } && controle is not VToggleButton && controle is not VTextButtonWithLeftIcon)
                comando.Execute(null);
            else if (controle is TabItem aba)
                ((SelectingItemsControl)aba.Parent!).SelectedItem = aba;
            else
                controle.RaiseEvent(new Avalonia.Input.TappedEventArgs(Avalonia.Input.Gestures.TappedEvent, null!));
            Dispatcher.UIThread.RunJobs();
        }

        // Opening the configuration group must show its options. The GPS and System headers then
        // each load a screen of their own, which their sub-items replace.
        Tocar(Achar<Button>(tela, b => b.Command == tela.ComandoExibirOpcoesMenuConfiguracao));
        Assert.True(tela.ModeloApresentacao.ExibirOcultarOpcoesConfiguracao);
        Tocar(tela.Achar<Control>("BotaoGPS"));
        Assert.IsType(telas[12], conteudo.Content);
        Tocar(tela.Achar<Control>("ConfConfiguracoesGps"));
        Assert.IsType(telas[11], conteudo.Content);
        Tocar(tela.Achar<Control>("BottaoSistema"));
        Assert.IsType(telas[0], conteudo.Content);
        Tocar(tela.Achar<Control>("ConfInfoDoSistema"));
        Assert.IsType(telas[1], conteudo.Content);

        // Switching to the operation group hides the configuration options, and its Operação entry
        // loads the operation screen.
        Tocar(Achar<Button>(tela, b => b.Command == tela.ComandoExibirOpcoesMenuOperacao));
        Assert.False(tela.ModeloApresentacao.ExibirOcultarOpcoesConfiguracao);
        Tocar(tela.Achar<Control>("BotaoOperacao"));
        Assert.IsType(telas[8], conteudo.Content);

        // Voltar leaves configuration by asking for the 2D navigation screen. It must be the only
        // screen request raised during the whole walk.
        Tocar(Achar<VTextButtonWithLeftIcon>(tela, b => b.VText == "Voltar"));
        Assert.Equal([Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.TiposTelas.ApresentacaoNavegacaoFertil2D], pedidas);
    }
}
