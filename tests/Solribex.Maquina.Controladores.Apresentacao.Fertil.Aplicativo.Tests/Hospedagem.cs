using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.LogicalTree;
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

    public static T Achar<T>(this Control raiz, string nome) where T : Control =>
        raiz.GetLogicalDescendants().OfType<T>().First(c => c.Name == nome);

    /// <summary>Taps a control where a user would: at its centre, in the window.</summary>
    public static void Tocar(this Window janela, Control controle)
    {
        var centro = controle.TranslatePoint(new Avalonia.Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), janela)!.Value;
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
    }
}
