// Stand-in for Solribex.Presentation.View's message dialog: shows a message in a small modal window over the
// program's window, with an OK button, and completes when the user closes it.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Layout;

namespace Solribex.Presentation.View;

public class MessageDialog
{
    /// <summary>The last message shown.</summary>
    public string? UltimaMensagem { get; private set; }

    public async Task ShowAsync(string mensagem)
    {
        UltimaMensagem = mensagem;
        var dono = JanelaAtual.Obter();
        if (dono == null)
            return;
        var ok = new Button { Content = "OK", HorizontalAlignment = HorizontalAlignment.Center, MinWidth = 120 };
        var janela = new Window
        {
            SizeToContent = SizeToContent.WidthAndHeight,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            CanResize = false,
            Content = new StackPanel
            {
                Margin = new Thickness(24),
                Spacing = 16,
                Children = { new TextBlock { Text = mensagem, FontSize = 20, MaxWidth = 600, TextWrapping = Avalonia.Media.TextWrapping.Wrap }, ok },
            },
        };
        ok.Click += (_, _) => janela.Close();
        await janela.ShowDialog(dono);
    }
}

/// <summary>The program's window that dialogs open over: the active one, else the main one.</summary>
public static class JanelaAtual
{
    public static Window? Obter()
    {
        if (Application.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime desktop)
            return null;
        return desktop.Windows.FirstOrDefault(w => w.IsActive && w.IsVisible) ?? desktop.MainWindow ?? desktop.Windows.LastOrDefault(w => w.IsVisible);
    }
}
