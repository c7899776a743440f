using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

namespace Fertil.Tests;

/// <summary>Builds the container as the host does and shows a screen in a headless window.</summary>
public static class Hospedagem
{
    public static JanelaPrincipal Abrir(string tela)
    {
        var janela = JanelaPrincipal.Criar(tela);
        // The tests move the simulation on themselves, so the controller's clock does not tick behind them.
        ((ControladorFertilSimulado)janela.Servicos.GetService(typeof(ControladorFertilSimulado))!).PararRelogio();
        janela.Show();
        return janela;
    }

    /// <summary>Shows a screen that has no registration line of its own, created from the host's container.</summary>
    public static (JanelaPrincipal Janela, T Tela) Mostrar<T>() where T : Control
    {
        var registros = JanelaPrincipal.Registros();
        var janela = new JanelaPrincipal(ContainerBuilder.Build(registros.ToArray()), []);
        var tela = ActivatorUtilities.CreateInstance<T>(janela.Servicos);
        janela.Content = tela;
        janela.Show();
        return (janela, tela);
    }

    public static ControladorFertilSimulado Controlador(Window janela) =>
        ((JanelaPrincipal)janela).Servicos.GetRequiredService<ControladorFertilSimulado>();

    public static T Achar<T>(this Control raiz, string nome) where T : Control =>
        raiz.GetLogicalDescendants().OfType<T>().First(c => c.Name == nome);

    /// <summary>Taps a control where a user would: at its centre, in the window, once layout and any
    /// transition have put it there (a user sees it before tapping it).</summary>
    public static void Tocar(this Window janela, Control controle)
    {
        var centro = default(Point);
        for (var tentativa = 0; tentativa < 40; tentativa++)
        {
            Dispatcher.UIThread.RunJobs();
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            janela.UpdateLayout();
            var anterior = centro;
            centro = controle.TranslatePoint(new Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), janela)!.Value;
            if (centro == anterior && janela.InputHitTest(centro) is Visual alvo && (alvo == controle || controle.IsVisualAncestorOf(alvo)))
                break;
            Thread.Sleep(50);
        }
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
    }
}
