using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Xunit;

namespace Fertil.Tests;

public class HidraulicoTests
{
    private static ControladorFertilSimulado Controlador(Window janela) =>
        ((Fertil.Host.JanelaPrincipal)janela).Servicos.GetRequiredService<ControladorFertilSimulado>();

    private static IEnumerable<TextBlock> Textos(Control raiz) =>
        raiz.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible);

    private static void Rodar(Window janela)
    {
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
    }

    [AvaloniaFact]
    public void Navegacao2DAlternaSecaoLigaCorteAutomaticoEZoom()
    {
        var (janela, tela) = Hospedagem.Mostrar<ApresentacaoNavegacaoFertil2DHidraulico>();
        var controlador = Controlador(janela);
        Rodar(janela);

        var secao = tela.GetVisualDescendants().OfType<Border>().First(b => b.Name == "NumSecoe");
        janela.Tocar(secao);
        Assert.False(controlador.Secoes[0].Ativo);

        janela.Tocar(tela.Achar<CustomButton>("powerButton"));
        Assert.True(controlador.StatusControlador.Status);

        janela.Tocar(tela.Achar<VToggleButton>("BotaoCorteAutomatico"));
        Assert.True(controlador.StatusControlador.CorteSecao);

        var mapa = tela.Achar<MapaShapeMaquinaUISkia>("MapaShapeMaquinaUiComponent");
        var zoom = mapa.Zoom;
        tela.Achar<ButtonContentExpander>("MenuVistaExpander").IsExpanded = true;
        Rodar(janela);
        var zoomIn = tela.Achar<ButtonContentExpander>("MenuVistaExpander").GetVisualDescendants().OfType<VButton>().ElementAt(1);
        janela.Tocar(zoomIn);
        Assert.True(mapa.Zoom > zoom);
    }
}
