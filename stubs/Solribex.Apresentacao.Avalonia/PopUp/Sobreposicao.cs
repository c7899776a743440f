// Stand-in for the Solribex control library's popups: the layer over a window where message boxes, dialogs
// and notification cards are shown, and the small command the dialog hosts expose.
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;

namespace Solribex.Apresentacao.Avalonia.PopUp;

public static class Sobreposicao
{
    /// <summary>The window the last screen was shown in: where a popup with no owner of its own appears.</summary>
    public static TopLevel? TopLevelAtual { get; set; }

    /// <summary>The layer over the whole window of <paramref name="dono"/> (or the current window).</summary>
    public static Panel? Camada(Visual? dono)
    {
        var topo = (dono == null ? null : TopLevel.GetTopLevel(dono)) ?? TopLevelAtual;
        return topo?.GetVisualDescendants().OfType<VisualLayerManager>().FirstOrDefault()?.AdornerLayer;
    }

    /// <summary>Shows <paramref name="conteudo"/> centred over a dimmed window; returns the action that removes it.</summary>
    public static Action Mostrar(Visual? dono, Control conteudo)
    {
        var fundo = new Panel
        {
            Background = new SolidColorBrush(Color.FromArgb(0x99, 0, 0, 0)),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            Children = { conteudo },
        };
        conteudo.HorizontalAlignment = HorizontalAlignment.Center;
        conteudo.VerticalAlignment = VerticalAlignment.Center;
        var camada = Camada(dono);
        camada?.Children.Add(fundo);
        return () => camada?.Children.Remove(fundo);
    }

    /// <summary>A dialog box: a title, a message and one button per answer.</summary>
    public static Border Caixa(string? titulo, string? mensagem, IEnumerable<Button> botoes, IBrush? corTitulo = null,
        IBrush? corTexto = null, double tamanhoTitulo = 32, double tamanhoTexto = 24)
    {
        var linhaBotoes = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 24, HorizontalAlignment = HorizontalAlignment.Right };
        linhaBotoes.Children.AddRange(botoes);
        return new Border
        {
            Background = new SolidColorBrush(Color.FromRgb(0x10, 0x10, 0x10)),
            BorderBrush = new SolidColorBrush(Color.FromRgb(0x43, 0xB6, 0xDB)),
            BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(12),
            Padding = new Thickness(32),
            MinWidth = 500,
            Child = new StackPanel
            {
                Spacing = 24,
                Children =
                {
                    new TextBlock { Text = titulo, FontSize = tamanhoTitulo, FontWeight = FontWeight.SemiBold, Foreground = corTitulo ?? Brushes.White },
                    new TextBlock { Text = mensagem, FontSize = tamanhoTexto, TextWrapping = TextWrapping.Wrap, Foreground = corTexto ?? Brushes.White },
                    linhaBotoes,
                },
            },
        };
    }

    public static Button Botao(string? texto, Action aoClicar)
    {
        var botao = new Buttons.VButton
        {
            VText = texto, Width = 180, Height = 64, VFontSize = 24, VCornerRadius = new CornerRadius(8),
            VNormalBackground = new SolidColorBrush(Color.FromRgb(0x5D, 0xE4, 0xFF)), VPressedBackground = new SolidColorBrush(Color.FromRgb(0x43, 0xB6, 0xDB)),
            VNormalForeground = Brushes.Black,
        };
        botao.Click += (_, _) => aoClicar();
        return botao;
    }
}

/// <summary>A command that runs an action on the UI thread (models may run it from theirs).</summary>
internal sealed class ComandoAcao(Action acao) : ICommand
{
    public event EventHandler? CanExecuteChanged { add { } remove { } }

    public bool CanExecute(object? parameter) => true;

    public void Execute(object? parameter)
    {
        if (Dispatcher.UIThread.CheckAccess())
            acao();
        else
            Dispatcher.UIThread.Post(acao);
    }
}
