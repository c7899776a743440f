// Stand-in for the Solribex control library's bars: a progress bar, a bar with its percentage text, and the
// indicator bars of the navigation screens (a description over a bar showing its value - as a percentage of
// its range, coloured by how far the real dose is from the theoretical one, or in a fixed colour).
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.ProgressBars;

public class VProgressBar : ProgressBar
{
    protected override Type StyleKeyOverride => typeof(ProgressBar);
}

/// <summary>The plain visual of a bar: a description above a track, its filled part and a text.</summary>
internal sealed class VisualBarra
{
    public readonly StackPanel Painel = new();
    public readonly TextBlock Descricao = new() { Foreground = Brushes.White };
    public readonly Border Trilho = new() { CornerRadius = new CornerRadius(4) };
    public readonly Border Preenchido = new() { HorizontalAlignment = HorizontalAlignment.Left, CornerRadius = new CornerRadius(4) };
    public readonly TextBlock Texto = new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

    public VisualBarra()
    {
        var grade = new Grid { Children = { Trilho, Preenchido, Texto } };
        Painel.Children.AddRange(new Control[] { Descricao, grade });
    }

    public IControlTemplate Modelo => new FuncControlTemplate((_, _) => Painel);

    public void Definir(double fracao, double largura, double altura, string texto)
    {
        fracao = double.IsNaN(fracao) ? 0 : Math.Clamp(fracao, 0, 1);
        Trilho.Width = largura;
        Trilho.Height = altura;
        Preenchido.Width = largura * fracao;
        Preenchido.Height = altura;
        Texto.Text = texto;
    }

    public static string Numero(double valor) => valor.ToString("0.##", CultureInfo.CurrentCulture);
}

public partial class VProgressBarWithText : TemplatedControl
{
    private readonly VisualBarra visual = new();

    public VProgressBarWithText()
    {
        Template = visual.Modelo;
        visual.Painel.Orientation = Orientation.Horizontal;
        visual.Painel.Children.Move(0, 1);
        visual.Descricao.Margin = new Thickness(12, 0, 0, 0);
        visual.Descricao.VerticalAlignment = VerticalAlignment.Center;
        visual.Texto.IsVisible = false;
    }

    /// <summary>The value as a percentage of the maximum.</summary>
    public double Percentual => VMaximum > 0 ? Math.Clamp(VValue / VMaximum * 100, 0, 100) : 0;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        visual.Definir(Percentual / 100, VWidth, VHeight, "");
        visual.Trilho.BorderBrush = VBorderBrush;
        visual.Trilho.BorderThickness = VBorderThickness;
        visual.Trilho.CornerRadius = visual.Preenchido.CornerRadius = VCornerRadius;
        visual.Preenchido.Background = VForeground;
        visual.Descricao.Text = $"{Percentual:0}%";
        visual.Descricao.IsVisible = VTextPercentageVisibility;
        visual.Descricao.FontSize = VTextFontSize;
        visual.Descricao.FontWeight = VTextFontWeight;
        visual.Descricao.Foreground = VTextForeground ?? Brushes.White;
        visual.Descricao.HorizontalAlignment = VTextPercentageHorizontalAlignment;
    }
}

public partial class VIndicatorBarWithPercentage : TemplatedControl
{
    private readonly VisualBarra visual = new();

    public VIndicatorBarWithPercentage() => Template = visual.Modelo;

    public double Percentual => VBarMaximumValue > VBarMinimumValue
        ? Math.Clamp((VBarValue - VBarMinimumValue) / (VBarMaximumValue - VBarMinimumValue) * 100, 0, 100) : 0;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        visual.Definir(Percentual / 100, VWidth, VHeight, $"{Percentual:0}%");
        visual.Trilho.Background = VBackBarColor ?? Brushes.DimGray;
        visual.Preenchido.Background = VFrontBarColor ?? Brushes.SteelBlue;
        visual.Texto.Foreground = VBarTextForeground ?? Brushes.Black;
        visual.Texto.FontSize = VBarTextFontSize;
        visual.Descricao.Text = VDescriptionText;
        visual.Descricao.FontSize = VDescriptionFontSize;
    }
}

public partial class VIndicatorBarWithDynamicColor : TemplatedControl
{
    private readonly VisualBarra visual = new();

    public VIndicatorBarWithDynamicColor() => Template = visual.Modelo;

    /// <summary>How far the value is from the theoretical dose, in percent of it.</summary>
    public double Desvio => VTheoreticalDose != 0 ? Math.Abs(VBarValue - VTheoreticalDose) / Math.Abs(VTheoreticalDose) * 100 : 0;

    /// <summary>Green within the middle limit, yellow within the critical one, red beyond.</summary>
    public IBrush CorDaBarra => Desvio <= VMidTaxLimit ? Brushes.LimeGreen : Desvio <= VCriticalTaxLimit ? Brushes.Gold : Brushes.Red;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        // The theoretical dose sits at the middle of the bar.
        var fracao = VTheoreticalDose > 0 ? VBarValue / (2 * VTheoreticalDose) : VBarValue > 0 ? 1 : 0;
        visual.Definir(fracao, VWidth, VHeight, VisualBarra.Numero(VBarValue));
        visual.Painel.HorizontalAlignment = VHorizontalAlignment;
        visual.Trilho.Background = Brushes.DimGray;
        visual.Preenchido.Background = CorDaBarra;
        visual.Texto.Foreground = VBarTextForeground ?? Brushes.Black;
        visual.Texto.FontSize = VBarTextFontSize;
        visual.Descricao.Text = VDescriptionText;
        visual.Descricao.FontSize = VDescriptionFontSize;
    }
}

public partial class VIndicatorBarWithStaticColor : TemplatedControl
{
    private readonly VisualBarra visual = new();

    public VIndicatorBarWithStaticColor() => Template = visual.Modelo;

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        visual.Definir(1, VWidth, VHeight, VisualBarra.Numero(VBarValue));
        visual.Preenchido.Background = VBarBackground ?? Brushes.LimeGreen;
        visual.Texto.Foreground = VBarTextForeground ?? Brushes.Black;
        visual.Descricao.Text = VDescriptionText;
        visual.Descricao.FontSize = VDescriptionFontSize;
    }
}
