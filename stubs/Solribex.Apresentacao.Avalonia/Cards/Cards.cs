// Stand-in for the Solribex control library's cards: a title-and-value card, and a status card showing an
// icon or image, a text and a status ellipse with its text.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Cards.Enums
{
    public enum VCardInfoBackgroundState { Default, Connected, Disconnected }
}

namespace Solribex.Apresentacao.Avalonia.Cards
{
    public partial class TextBlockCard : TemplatedControl
    {
        private readonly Border borda = new() { Padding = new Thickness(16, 8) };
        private readonly TextBlock titulo = new() { TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock conteudo = new() { TextWrapping = TextWrapping.Wrap, FontWeight = FontWeight.SemiBold };

        public TextBlockCard()
        {
            borda.Child = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Children = { titulo, conteudo } };
            Template = new FuncControlTemplate((_, _) => borda);
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            borda.Background = BackgroundCard;
            borda.CornerRadius = CornerRadius;
            titulo.Text = TitleCard;
            titulo.Foreground = ForegroundTitleCard ?? Foreground;
            titulo.FontSize = SizeFontCard * 0.75;
            conteudo.Text = ContentCard?.ToString();
            conteudo.Foreground = ForegroundContentCard ?? Foreground;
            conteudo.FontSize = SizeFontCard;
        }
    }

    public partial class VCardInfo : TemplatedControl
    {
        private readonly Border borda = new() { BorderThickness = new Thickness(2), CornerRadius = new CornerRadius(16), Padding = new Thickness(16) };
        private readonly Path icone = new() { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        private readonly Image imagem = new() { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Center };
        private readonly TextBlock texto = new() { HorizontalAlignment = HorizontalAlignment.Center, FontSize = 24 };
        private readonly Ellipse elipse = new() { Width = 16, Height = 16 };
        private readonly TextBlock status = new() { FontSize = 18, VerticalAlignment = VerticalAlignment.Center };

        public VCardInfo()
        {
            var linhaStatus = new StackPanel { Orientation = Orientation.Horizontal, Children = { elipse, status } };
            borda.Child = new StackPanel { Children = { icone, imagem, texto, linhaStatus } };
            Template = new FuncControlTemplate((_, _) => borda);
            Width = 260;
            Height = 240;
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            borda.BorderBrush = VCardBorderBrush ?? Brushes.Gray;
            borda.Background = VCardBackgroundEnum switch
            {
                VCardInfoBackgroundState.Connected => new SolidColorBrush(Color.FromArgb(0x33, 0xDB, 0xFA, 0xA8)),
                VCardInfoBackgroundState.Disconnected => new SolidColorBrush(Color.FromArgb(0x33, 0xFF, 0x40, 0x40)),
                _ => Background ?? new SolidColorBrush(Color.FromArgb(0xB2, 0x32, 0x32, 0x32)),
            };
            icone.Data = VCardContentIcon;
            icone.IsVisible = VIsCardContentIconVisible && VCardContentIcon != null;
            icone.Fill = VCardContentIconForeground ?? Brushes.White;
            icone.Width = VCardContentIconWidth;
            icone.Height = VCardContentIconHeight;
            imagem.Source = VCardContentImage;
            imagem.IsVisible = VIsCardContentImageVisible && VCardContentImage != null;
            imagem.Width = VCardContentImageWidth;
            imagem.Height = VCardContentImageHeight;
            texto.Text = VCardContentText;
            texto.Foreground = VCardContentTextForeground ?? Brushes.White;
            texto.Margin = VCardContentTextMargin;
            elipse.Fill = VCardStatusEllipseBackground ?? Brushes.Gray;
            elipse.Margin = VCardStatusEllipseMargin;
            elipse.HorizontalAlignment = VCardStatusEllipseHorizontalAlignment;
            elipse.VerticalAlignment = VCardStatusEllipseVerticalAlignment;
            status.Text = VCardStatusText;
            status.Foreground = VCardStatusEllipseBackground ?? Brushes.White;
        }
    }
}
