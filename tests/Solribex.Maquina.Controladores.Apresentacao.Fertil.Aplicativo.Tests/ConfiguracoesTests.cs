/*
 * Headless Avalonia tests that drive the Fertil configuration, tank, alarm, map and report screens
 * as an operator would, then check both what the screen shows and what reached the simulated
 * controller. Each test gets a window from Hospedagem, either by opening a menu and tapping a
 * button or by showing a screen directly, and reads the controller back through
 * Controlador(janela). The private helpers find controls by text, type into boxes and watch for
 * back navigation. After each step that queues UI-thread work, Dispatcher.UIThread.RunJobs runs it
 * so the updates finish before the next assertion.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Avalonia.Input;
using Avalonia;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Instalacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Xunit;

using static Fertil.Tests.Hospedagem;

namespace Fertil.Tests;

public class ConfiguracoesTests
{
    /// <summary>
    /// Matches a VButton by its VText and any other button by its string content, taking the first
    /// hit in visual order; when no button has that text, First throws and the test fails.
    /// </summary>
    private static T Botao<T>(Control raiz, string texto) where T : Button =>
        raiz.GetVisualDescendants().OfType<T>().First(b => (b as VButton)?.VText == texto || b.Content as string == texto);

    /// <summary>
    /// Writes into the first TextBox inside the given control, so it works on wrappers such as
    /// VTextBoxWithLabel but not on a bare TextBox, because a control's visual descendants do not
    /// include itself.
    /// </summary>
    private static void Digitar(Control caixa, string texto)
    {
        caixa.GetVisualDescendants().OfType<TextBox>().First().Text = texto;
        // Running the queued UI-thread jobs lets work triggered by the new text finish before the
        // caller asserts.
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Must be called before the tap that should go back, since it only sees VoltarSolicitado
    /// events raised after it subscribes; the returned function reports whether one fired.
    /// </summary>
    private static Func<bool> Voltou(Fertil.Host.JanelaPrincipal janela)
    {
        var voltou = false;
        janela.Servicos.GetRequiredService<Solribex.Presentation.View.Navegador>().VoltarSolicitado += _ => voltou = true;
        return () => voltou;
    }

    /// <summary>
    /// Only effectively visible TextBlocks count, so text inside a closed popup or hidden panel
    /// does not match, and the text must be equal exactly.
    /// </summary>
    private static bool Mostra(Control raiz, string texto) =>
        raiz.GetVisualDescendants().OfType<TextBlock>().Any(t => t.IsEffectivelyVisible && t.Text == texto);

    /// <summary>Opens a menu as the host does and taps the button with this text; returns the screen it opened.</summary>
    private static (JanelaPrincipal Janela, T Tela) PeloMenu<T>(string menu, string botao) where T : Control
    {
        var janela = Hospedagem.Abrir(menu);
        Dispatcher.UIThread.RunJobs();
        // VText is read by reflection so any button type with that property can match; types
        // without it give null and are skipped.
        janela.Tocar(((Control)janela.Content!).GetVisualDescendants().OfType<Button>()
            .First(b => b.GetType().GetProperty("VText")?.GetValue(b) as string == botao));
        Dispatcher.UIThread.RunJobs();
        return (janela, Assert.IsType<T>(janela.Content));
    }

    [AvaloniaFact]
    public void ConfiguracaoDoAplicativoSalvaNoControladorEMostraConfiguracoesSalvas()
    {
        // Through the installation menu's Aplicativo button; as the assertions read it, textBox3
        // holds the product name and textBox1 the target revolutions.
        var (janela, tela) = PeloMenu<ApresentacaoConfiguracaoDoAplicativo>("ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil", "Aplicativo");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox3"), "Ureia");
        Digitar(tela.Achar<VTextBoxWithLabel>("textBox1"), "25");
        janela.Tocar(tela.Achar<VButton>("saveButton"));

        Assert.Equal("Ureia", Controlador(janela).Produto1.Nome);
        Assert.Equal(25, Controlador(janela).Calibracao.GirosAlvo);
        Assert.True(Mostra(tela, "Configurações Salvas"));

        janela.Tocar(Botao<VButton>(tela, "Fechar"));
        Assert.IsNotType<ApresentacaoConfiguracaoDoAplicativo>(janela.Content);
    }

    [AvaloniaFact]
    public void SecoesMostraARecusaDoConversorAoDigitarLetras()
    {
        var (_, tela) = PeloMenu<Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoSecao>("ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil", "Seções");
        var caixa = tela.Achar<TextBox>("QuantidadeSecoes");
        // The box is itself a TextBox, which Digitar would not find among its descendants, so Text
        // is set here and the jobs are run by hand.
        caixa.Text = "abc";
        Dispatcher.UIThread.RunJobs();

        Assert.Equal(["'abc' não é um número."], DataValidationErrors.GetErrors(caixa)!);
    }

    [AvaloniaFact]
    public void ReservatorioSalvaCapacidadeEAlarmeDoTanque()
    {
        var (janela, tela) = PeloMenu<ApresentacaoConfiguracaoDoReservatorio>("ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil", "Tanque");
        // Relies on logical order: the first labelled box is the tank's capacity and the second
        // its alarm level.
        var caixas = tela.GetLogicalDescendants().OfType<VTextBoxWithLabel>().ToList();
        Digitar(caixas[0], "800");
        Digitar(caixas[1], "120");
        janela.Tocar(Botao<VButton>(tela, "Salvar"));

        Assert.Equal(800, Controlador(janela).Produto1.CapacidadeKg);
        Assert.Equal(120, Controlador(janela).Produto1.NivelAlarmeKg);
        Assert.True(Mostra(tela, "Sucesso!"));
    }

    [AvaloniaFact]
    public void CalibrarMotorEnviaAConfiguracaoEMostraCalibracaoCompleta()
    {
        // As the assertions read it, the first box feeds pulses per revolution and the second the
        // motor's proportional value.
        var (janela, tela) = PeloMenu<ApresentacaoConfiguracaoFertilMotor>("ApresentacaoTelaSelecaoMenuManutencao", "Configuração do motor");
        var caixas = tela.GetLogicalDescendants().OfType<VTextBoxWithLabel>().ToList();
        Digitar(caixas[0], "90");
        Digitar(caixas[1], "2");
        janela.Tocar(Botao<VButton>(tela, "Calibrar"));

        Assert.Equal(90, Controlador(janela).Produto1.PulsosPorGiro);
        Assert.Equal(2, Controlador(janela).Motor.Proporcional);
        Assert.True(Mostra(tela, "Calibração Completa"));
    }

    [AvaloniaFact]
    public void AplicativoMotorECalibracaoMostramOsMotoresDoControlador()
    {
        // Shows a screen directly and parses the TextBlock right after the label starting with
        // "Quantidade de motor", using the invariant culture so the parse does not depend on the
        // current culture.
        float MotoresMostrados<T>() where T : Control
        {
            var (_, tela) = Hospedagem.Mostrar<T>();
            Dispatcher.UIThread.RunJobs();
            var textos = tela.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToList();
            return float.Parse(textos[textos.FindIndex(t => t?.StartsWith("Quantidade de motor", StringComparison.OrdinalIgnoreCase) == true) + 1]!, System.Globalization.CultureInfo.InvariantCulture);
        }

        // The expected count comes from a freshly built simulated controller, so each hosted
        // screen must start from that same default configuration.
        var motores = new ControladorFertilSimulado().Configuracao.Hidraulico.Motores.Count;
        Assert.Equal([motores, motores, motores], [MotoresMostrados<ApresentacaoConfiguracaoDoAplicativo>(), MotoresMostrados<ApresentacaoConfiguracaoFertilMotor>(),
            MotoresMostrados<Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar.ApresentacaoTesteCalibracaoHidraulico>()]);
    }

    [AvaloniaFact]
    public void CapacidadeDosProdutosChegaAoControladorEATelaDoTanque()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoDaCapacidadeReservatorio>();
        // The tests treat these boxes as capacity and alarm pairs per product, so index 2 is the
        // second product's capacity, which is why Produtos[1] is checked below.
        var caixas = tela.GetLogicalDescendants().OfType<FloatNumericNullTextBox>().ToList();
        Digitar(caixas[2], "2000");
        tela.GetVisualDescendants().OfType<TextBox>().Last(t => t.Classes.Contains("InputProduto")).Text = "Ureia";
        janela.Tocar(Botao<VButton>(tela, "Salvar"));

        Assert.Equal(2000, Controlador(janela).Produtos[1].CapacidadeKg);
        Assert.Equal("Ureia", Controlador(janela).Produtos[2].Nome);
        Assert.True(Mostra(tela, "Salvo!"));
        // A tank screen built on its own, outside the window, must already show both saved values.
        var tanque = new ApresentacaoConfiguracaoTanque().ModeloApresentacao;
        Assert.Equal((2000f, "Ureia"), (tanque.Tanque2.CapacidadeTotal, tanque.Tanque3.NomeProduto));
    }

    [AvaloniaFact]
    public void CancelarCapacidadeDescartaOQueFoiDigitadoEVolta()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoDaCapacidadeReservatorio>();
        Digitar(tela.GetVisualDescendants().OfType<FloatNumericNullTextBox>().First(), "10");
        var voltou = Voltou(janela);
        janela.Tocar(Botao<VButton>(tela, "Voltar"));

        Assert.True(voltou());
        // Controller and screen model both keep the starting 1000, so the typed 10 was dropped,
        // not saved.
        Assert.Equal(1000, Controlador(janela).Produtos[0].CapacidadeKg);
        Assert.Equal(1000, tela.ModeloApresentacao.CapacidadeTanque1);
    }

    [AvaloniaFact]
    public void SalvarCapacidadeSoComTodosOsValoresEAlarmeAteACapacidade()
    {
        var (_, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoDaCapacidadeReservatorio>();
        var salvar = Botao<VButton>(tela, "Salvar");
        var caixas = tela.GetLogicalDescendants().OfType<FloatNumericNullTextBox>().ToList();
        Assert.True(salvar.IsEffectivelyEnabled);
        Digitar(caixas[0], "");
        Assert.False(salvar.IsEffectivelyEnabled);
        Digitar(caixas[0], "50");
        // The test expects Salvar to stay off with capacity 50 until the alarm level is lowered to
        // 40, no more than the capacity.
        Assert.False(salvar.IsEffectivelyEnabled);
        Digitar(caixas[1], "40");
        Assert.True(salvar.IsEffectivelyEnabled);
    }

    [AvaloniaFact]
    public void AbastecerSomaAQuantidadeDigitadaAoTanqueSelecionado()
    {
        // The hydraulic module's navigation: its options expander, then the tank button.
        var janela = Hospedagem.Abrir("ApresentacaoSeletorFertilHidraulicoMapas");
        Dispatcher.UIThread.RunJobs();
        var opcoes = ((Control)janela.Content!).Achar<Control>("ExpanderSupEsquerdo");
        janela.Tocar(opcoes);
        // The second button inside the expander must open the tank screen, as the IsType check
        // requires.
        janela.Tocar(opcoes.GetVisualDescendants().OfType<VButton>().ElementAt(1));
        var tela = Assert.IsType<ApresentacaoConfiguracaoTanque>(janela.Content);
        Dispatcher.UIThread.RunJobs();
        var produto = Controlador(janela).Produtos[0];
        produto.QuantidadeKg = 300;
        var abastecer = Botao<VButton>(tela, "Abastecer");
        Assert.False(abastecer.IsEffectivelyEnabled);

        janela.Tocar(tela.GetLogicalDescendants().OfType<Avalonia.Controls.Primitives.ToggleButton>().First());
        Digitar(tela.Achar<FloatNumericNullTextBox>("TanqueProduto1"), "200");
        janela.Tocar(abastecer);

        // Tank 1 goes from 300 to 300 + 200 = 500 kg; against the 1000 kg starting capacity the
        // Cancelar test shows, that is the 50 on the first progress bar.
        Assert.Equal(500, produto.QuantidadeKg);
        Assert.Equal(50, tela.GetLogicalDescendants().OfType<Solribex.Apresentacao.Avalonia.ProgressBars.VProgressBar>().First().Value);
    }

    [AvaloniaFact]
    public void AbastecerEnchiSoOTanqueSelecionadoENaoPassaDaCapacidade()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoConfiguracaoTanque>();
        var produtos = Controlador(janela).Produtos;
        (produtos[1].QuantidadeKg, produtos[2].QuantidadeKg) = (500, 900);
        var modelo = tela.ModeloApresentacao;
        (modelo.Tanque3.Selecionado, modelo.Tanque3.QuantidadeAbastecer, modelo.Tanque2.QuantidadeAbastecer) = (true, 500, 100);
        // The command runs on the model directly, bypassing the button's enabled state; only
        // Tanque3 is selected, so the 100 typed for Tanque2 must be ignored.
        modelo.ComandoAbastecer.Execute(null);

        // 900 + 500 is held to the third tank's capacity, leaving it at 100 percent with no alert,
        // while tank 2 stays at 500.
        Assert.Equal(produtos[2].CapacidadeKg, produtos[2].QuantidadeKg);
        Assert.Equal(500, produtos[1].QuantidadeKg);
        Assert.True(modelo.Tanque3.PercentualNivel == 100 && !modelo.Tanque3.ExibirAlerta);
    }

    [AvaloniaFact]
    public void OperacaoAbasteceOTanque()
    {
        var janela = Hospedagem.Abrir("ApresentacaoOperacaoFertil");
        Dispatcher.UIThread.RunJobs();
        var produto = Controlador(janela).Produtos[0];
        produto.QuantidadeKg = 200;
        // This Abastecer takes no amount and fills tank 1 from 200 up to its capacity.
        janela.Tocar(((Control)janela.Content!).GetVisualDescendants().OfType<VTextButton>().First(b => b.VText == "Abastecer"));

        Assert.Equal(produto.CapacidadeKg, produto.QuantidadeKg);
    }

    [AvaloniaFact]
    public void ListaDeAlarmesOrdenaPelaColunaTocada()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoListaDeAlarmes>();
        var controlador = Controlador(janela);
        controlador.DefinirSinalGps(false);
        controlador.Produtos[0].QuantidadeKg = 0;
        // Losing GPS and emptying tank 1, made effective by a one-second step, gives the list at
        // least the two alarms the sort check needs.
        controlador.Avancar(TimeSpan.FromSeconds(1));
        var grade = tela.Achar<DataGrid>("GradeAlarmes");
        var cabecalho = grade.GetVisualDescendants().OfType<DataGridColumnHeader>().First(c => c.Content as string == "Nome do Alarme");
        janela.Tocar(cabecalho);

        var nomes = tela.ModeloApresentacao.Alarmes.Select(a => a.Descricao).ToList();
        Assert.True(nomes.Count >= 2);
        Assert.Equal(nomes.Order().ToList(), nomes);
        Assert.Equal("Descricao", tela.ModeloApresentacao.SortColumnName);
    }

    [AvaloniaFact]
    public void MapaDeDosesPassaDeProdutoEMostraALegenda()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoDoseTeoricaMapa>();
        static InformacaoShapePoligono Quadrado(int id, double lado, float dose) =>
            new(id, [[new(0, 0), new(lado, 0), new(lado, lado), new(0, lado)]], [dose]);
        var produto = (string nome, InformacaoShapePoligono[] poligonos) => new ModeloApresentacaoConfiguracaoProduto(new()) { Nome = nome, Poligonos = poligonos };
        // Product A gets squares 300 and 100 wide with doses 100 and 200, B one square 100 wide
        // with dose 50; the legend values checked below come from this data.
        tela.ModeloApresentacao.DefinirProdutos([produto("A", [Quadrado(1, 300, 100), Quadrado(2, 100, 200)]), produto("B", [Quadrado(3, 100, 50)])]);
        Dispatcher.UIThread.RunJobs();
        Assert.True(Mostra(tela, "A"));
        Assert.True(Mostra(tela, "90.0") || Mostra(tela, "90,0"));
        var mapa = tela.GetVisualDescendants().OfType<Mapa3DLightComponent>().Single();
        // Only the shown product's polygons reach the map, so A's two of the three.
        Assert.Equal(2, mapa.Poligonos.Count());
        Button BotaoDo(System.Windows.Input.ICommand comando) => tela.GetVisualDescendants().OfType<Button>().First(b => b.Command == comando);
        janela.Tocar(BotaoDo(tela.ModeloApresentacao.ComandoAumentarZoom));
        Assert.True(mapa.Zoom > 1);
        janela.Tocar(BotaoDo(tela.ModeloApresentacao.ComandoCentralizarMapa));
        Assert.Equal(1, mapa.Zoom);

        janela.Tocar(BotaoDo(tela.ModeloApresentacao.ComandoProximoProduto));
        Assert.True(Mostra(tela, "B"));
        Assert.True(Mostra(tela, "100.0") || Mostra(tela, "100,0"));
        Assert.True(Mostra(tela, "1.0") || Mostra(tela, "1,0"));
    }

    [AvaloniaFact]
    public void RelatorioMostraOsIndicadoresDoTrabalho()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoRelatorio>();
        var controlador = Controlador(janela);
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(10);
        controlador.Avancar(TimeSpan.FromMinutes(90));
        Dispatcher.UIThread.RunJobs();

        Assert.Equal("1h:30m", tela.Achar<TextBlock>("TextoHorasTrabalhadas").Text);
        // The expected area is formatted from the controller's own indicator with F1 under the
        // current culture, so both sides use the same separator.
        Assert.Equal(controlador.Indicadores.AreaTrabalhada.Value.ToString("F1") + " ha", tela.Achar<TextBlock>("TextoAreaTrabalhada").Text);
    }

    [AvaloniaFact]
    public void MapaDoTrabalhoTracaOPercursoTrabalhado()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoMapa>();
        var controlador = Controlador(janela);
        controlador.Ligar(true);
        controlador.DefinirVelocidadeSimulada(10);
        controlador.Avancar(TimeSpan.FromMinutes(1));
        controlador.Avancar(TimeSpan.FromMinutes(1));
        // Each one-minute step adds one point to the trail, and the range bounds the vertical gap
        // between the two.
        Dispatcher.UIThread.RunJobs();

        var trilha = tela.Achar<Avalonia.Controls.Shapes.Polyline>("TrilhaTrabalho");
        Assert.Equal(2, trilha.Points.Count);
        Assert.InRange(Math.Abs(trilha.Points[1].Y - trilha.Points[0].Y), 160, 175);
    }

    [AvaloniaFact]
    public void DoseTeoricaFechaOPopupDeSalvoEVolta()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoDoseTeorica>();
        var voltou = Voltou(janela);
        Dispatcher.UIThread.RunJobs();
        // ShowPopupSalvar is the command the screen sets to open its saved popup; running it
        // directly shows the popup without saving.
        tela.ModeloApresentacao.ShowPopupSalvar!.Execute(null);
        Dispatcher.UIThread.RunJobs();
        Assert.True(Mostra(tela, "Sucesso"));

        janela.Tocar(Botao<VButton>(tela, "Fechar"));
        Assert.True(voltou());
        Assert.False(tela.Achar<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("salvarPopUp").IsOpen);
    }
}
