// Stand-in for the Solribex control library's notification manager: it stacks notification cards (title and
// message) in a corner of its window, at most MaxItems at a time, and closes each when it expires, when it is
// tapped (after running its OnClick) or when ClosePopup is called.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.PopUp;

namespace Solribex.Apresentacao.Avalonia.BasicNotification;

public enum VNotificationPosition { TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

public class VWindowNotificationManager
{
    private readonly StackPanel cartoes = new() { Spacing = 8, Width = 420 };
    private readonly TopLevel? janela;

    public VWindowNotificationManager(TopLevel? janela)
    {
        this.janela = janela;
        Position = VNotificationPosition.TopRight;
    }

    public int MaxItems { get; set; } = 5;

    public Thickness Margin { get => cartoes.Margin; set => cartoes.Margin = value; }

    public VNotificationPosition Position
    {
        get => field;
        set
        {
            field = value;
            var nome = value.ToString();
            cartoes.HorizontalAlignment = nome.EndsWith("Left") ? HorizontalAlignment.Left : nome.EndsWith("Center") ? HorizontalAlignment.Center : HorizontalAlignment.Right;
            cartoes.VerticalAlignment = nome.StartsWith("Top") ? VerticalAlignment.Top : VerticalAlignment.Bottom;
        }
    }

    public NotificationCard? Show(INotification notificacao)
    {
        if (cartoes.Parent == null && Sobreposicao.Camada(janela) is { } camada)
        {
            // The layer puts what adorns nothing at its top-left: the cards adorn the whole window, and take their corner in it.
            AdornerLayer.SetAdornedElement(cartoes, TopLevel.GetTopLevel(camada));
            camada.Children.Add(cartoes);
        }
        var cor = notificacao.Type switch
        {
            NotificationType.Error => Colors.DarkRed,
            NotificationType.Warning => Colors.DarkOrange,
            NotificationType.Success => Colors.DarkGreen,
            _ => Color.FromRgb(0x20, 0x20, 0x20),
        };
        var cartao = new NotificationCard
        {
            NotificationType = notificacao.Type,
            Background = new SolidColorBrush(cor),
            Content = new StackPanel
            {
                Margin = new Thickness(12),
                Children =
                {
                    new TextBlock { Text = notificacao.Title, FontWeight = FontWeight.SemiBold, FontSize = 20, Foreground = Brushes.White },
                    new TextBlock { Text = notificacao.Message, TextWrapping = TextWrapping.Wrap, FontSize = 18, Foreground = Brushes.White },
                },
            },
        };
        cartao.Tapped += (_, _) =>
        {
            notificacao.OnClick?.Invoke();
            ClosePopup(cartao);
        };
        cartao.NotificationClosed += (_, _) =>
        {
            cartoes.Children.Remove(cartao);
            notificacao.OnClose?.Invoke();
        };
        cartoes.Children.Add(cartao);
        while (cartoes.Children.Count > Math.Max(MaxItems, 1))
            ClosePopup((NotificationCard)cartoes.Children[0]);
        if (notificacao.Expiration > TimeSpan.Zero)
            DispatcherTimer.RunOnce(() => ClosePopup(cartao), notificacao.Expiration);
        return cartao;
    }

    public void ClosePopup(NotificationCard? cartao)
    {
        if (cartao is { IsClosed: false })
            cartao.IsClosed = true;
        if (cartao != null)
            cartoes.Children.Remove(cartao);
    }
}
