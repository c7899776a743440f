using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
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

namespace Fertil.Tests;

public class EletricoTests
{
    private static ControladorFertilSimulado Controlador(JanelaPrincipal janela)
    {
        var controlador = janela.Servicos.GetRequiredService<ControladorFertilSimulado>();
        controlador.PararRelogio();
        return controlador;
    }

    private static IEnumerable<TextBlock> Textos(Control raiz) => raiz.GetVisualDescendants().OfType<TextBlock>();

    [AvaloniaFact]
    public void Navegacao2DLigaEDesligaOControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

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

        janela.Tocar(tela.Achar<VToggleButton>("BtDoseDois"));

        Assert.Equal(controlador.Produto1.Dose2, controlador.Comando.DoseProduto1);
        Assert.True(tela.Achar<VToggleButton>("BtDoseDois").IsChecked);
    }

    [AvaloniaFact]
    public void Navegacao2DTaxaVariadaMudaOComandoDoControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        janela.Tocar(tela.Achar<VToggleSwitch>("taxaVariadaSwitch"));

        Assert.True(controlador.Comando.TaxaVariada);
        Assert.False(tela.Achar<StackPanel>("taxaVariadaOff").IsVisible);
    }

    [AvaloniaFact]
    public void Navegacao2DIndicadoresSeguemOControlador()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        controlador.Sensores.DoseRealUm = 123;
        controlador.Sensores.DoseTeoricaUm = 130;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Equal("123", tela.Achar<TextBlock>("doseReal").Text);
        Assert.Equal("130", tela.Achar<TextBlock>("doseTeorica").Text);
    }

    [AvaloniaFact]
    public void Navegacao2DAlarmeDoControladorViraCartao()
    {
        var (janela, _) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var controlador = Controlador(janela);

        controlador.ConfigurarTanque(1, 1000, controlador.Produto1.QuantidadeKg + 1);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        var cartao = Assert.Single(janela.GetVisualDescendants().OfType<NotificationCard>());
        Assert.Contains(Textos(cartao), t => t.Text == "Abasteça o tanque do produto.");
    }

    [AvaloniaFact]
    public void Navegacao2DMenuDeOpcoesPedeConfiguracao()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DEletrico>();
        var pedidas = new List<TiposTelas>();
        tela.ShowScreenAction += pedidas.Add;

        var expansor = tela.Achar<ButtonContentExpander>("ExpanderSupEsquerdo");
        expansor.IsExpanded = true;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        var botoes = expansor.GetVisualDescendants().OfType<Button>().Where(b => b.Content is Image).ToList();
        janela.Tocar(botoes[0]);

        Assert.Equal([TiposTelas.ApresentacaoConfiguracao], pedidas);
    }

    private static T Achar<T>(Control raiz, Func<T, bool> condicao) where T : Control =>
        raiz.GetVisualDescendants().OfType<T>().First(condicao);

    [AvaloniaFact]
    public void TesteRpmMaximoMostraORpmQueOMotorAlcancou()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoTesteRPMMaximoEletrico>();
        var controlador = Controlador(janela);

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
        for (var i = 0; i < 8; i++)
            controlador.ListaAlarmes.Add(new(Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes.FabricaIdentidadeAlarmeFertil.MotorParado,
                $"Alarme {i}", "", i % 2 == 0, DateTime.Now));
        tela.ModeloApresentacao.LoadPagedItems();
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        Assert.Contains(Textos(tela), t => t.Text == "Alarme 7");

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

        janela.Content = null;
        janela.Content = tela;
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();

        Assert.Contains(Textos(tela), t => t.Text == "275 Kg/ha");
    }
}
