// Stand-in for the Solribex control library's information tile: an image, a title and a value with its unit.
// The value is DadoString when given, else Dado (two decimals for UnidadeDado.Padrao). A tap raises
// FrameAnimatedAction after Tapped.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Frames;

public enum UnidadeDado { Padrao, Nenhum }

public partial class InformationFrame : TemplatedControl
{
    private readonly Border borda = new() { CornerRadius = new CornerRadius(8), Padding = new Thickness(0, 8, 16, 8) };
    private readonly Image imagem = new() { Stretch = Stretch.Uniform, VerticalAlignment = VerticalAlignment.Center };
    private readonly TextBlock titulo = new();
    private readonly TextBlock valor = new() { FontWeight = FontWeight.SemiBold };

    public InformationFrame()
    {
        var textos = new StackPanel { Margin = new Thickness(12, 0, 0, 0), VerticalAlignment = VerticalAlignment.Center, Children = { titulo, valor } };
        borda.Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { imagem, textos } };
        Template = new FuncControlTemplate((_, _) => borda);
        Tapped += (_, e) => FrameAnimatedAction?.Invoke(this, e);
        Foreground = Brushes.White;
    }

    public event EventHandler<RoutedEventArgs>? FrameAnimatedAction;

    /// <summary>The value as the tile shows it, with its unit.</summary>
    public string TextoDado
    {
        get
        {
            var texto = DadoString ?? (Dado is IFormattable numero && UnidadeDado == UnidadeDado.Padrao
                ? numero.ToString("0.00", CultureInfo.CurrentCulture) : Dado?.ToString());
            return string.IsNullOrEmpty(TextoUnidade) ? texto ?? "" : $"{texto} {TextoUnidade}";
        }
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        borda.Background = Background;
        imagem.Source = SourceImage;
        imagem.Width = ImageWidth;
        imagem.Height = ImageHeight;
        imagem.Margin = ImageMargin;
        titulo.Text = TextoTitulo;
        titulo.FontSize = FontSize * 0.75;
        titulo.Foreground = Foreground;
        valor.Text = TextoDado;
        valor.FontSize = DadoFontSize;
        valor.Foreground = Foreground;
    }
}
