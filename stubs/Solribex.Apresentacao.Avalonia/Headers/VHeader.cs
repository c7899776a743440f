// Stand-in for the Solribex control library's top status bar: its two texts (date, time...), the logo button
// and the signal icons the screen hands it.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public partial class VHeader : TemplatedControl
{
    private readonly Border barra = new();
    private readonly TextBlock primeiro = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(24, 0) };
    private readonly TextBlock segundo = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(24, 0) };
    private readonly StackPanel textos = new() { Orientation = Orientation.Horizontal };
    private readonly Border botao = new() { Padding = new Thickness(8) };
    private readonly Path logo = new() { Stretch = Stretch.Uniform };
    private readonly ItemsControl icones = new()
    {
        VerticalAlignment = VerticalAlignment.Center,
        ItemsPanel = new FuncTemplate<Panel?>(() => new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 }),
    };

    public VHeader()
    {
        botao.Child = logo;
        textos.Children.AddRange(new[] { primeiro, segundo });
        var grade = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto") };
        Grid.SetColumn(botao, 1);
        Grid.SetColumn(icones, 2);
        grade.Children.AddRange(new Control[] { textos, botao, icones });
        barra.Child = grade;
        Template = new FuncControlTemplate((_, _) => barra);
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        barra.Background = VHeaderBackground ?? Brushes.Black;
        barra.Height = VHeaderHeight;
        foreach (var (texto, valor, visivel) in new[] { (primeiro, VFirstText, VIsFirstTextVisible), (segundo, VSecondText, VIsSecondTextVisible) })
        {
            texto.Text = valor;
            texto.IsVisible = visivel;
            texto.FontSize = VTextsFontSize;
            texto.FontWeight = VTextsFontWeight;
            texto.Foreground = VTextsForeground ?? Brushes.White;
        }
        textos.Width = VTextsWidth;
        botao.Background = (botao.IsPointerOver ? VButtonPressedBackground : VButtonNormalBackground) ?? Brushes.Transparent;
        botao.Height = VButtonSolribexHeight;
        botao.VerticalAlignment = VButtonIconOneVerticalAlignment;
        logo.Data = VButtonIconTwo;
        logo.Fill = VButtonIconTwoForeground;
        icones.Width = VIconsPartWidth;
        icones.ItemsSource = VSignalIcons;
    }
}
