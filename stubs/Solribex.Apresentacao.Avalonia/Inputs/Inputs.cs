// Stand-in for the Solribex control library's inputs: a text box with a label above it (VText follows what is
// typed, keeping only digits - and one decimal separator - where the screen asks for numbers), and a combo box.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Input.TextInput;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

using TextBox = global::Avalonia.Controls.TextBox;

public partial class VTextBoxWithLabel : TemplatedControl
{
    private readonly StackPanel painel = new();
    private readonly Border fundoDescricao = new() { HorizontalAlignment = HorizontalAlignment.Left, Padding = new Thickness(4, 0) };
    private readonly TextBlock descricao = new();
    private readonly TextBox caixa = new() { VerticalContentAlignment = VerticalAlignment.Center };

    public VTextBoxWithLabel()
    {
        fundoDescricao.Child = descricao;
        painel.Children.AddRange(new Control[] { fundoDescricao, caixa });
        Template = new FuncControlTemplate((_, _) => painel);
        caixa.PropertyChanged += (_, e) =>
        {
            if (e.Property == TextBox.TextProperty)
                TextoDigitado();
        };
        caixa.GotFocus += (_, _) => Atualizar();
        caixa.LostFocus += (_, _) => Atualizar();
        caixa.Bind(TextInputOptions.ContentTypeProperty, this.GetObservable(TextInputOptions.ContentTypeProperty));
    }

    /// <summary>Keeps what the screen allows of the typed text and hands it to VText.</summary>
    private void TextoDigitado()
    {
        var texto = caixa.Text ?? "";
        if (VOnlyNumbers || VAllowDecimals)
            texto = Numeros.Filtrar(texto, VAllowDecimals);
        if (texto != caixa.Text)
            caixa.Text = texto;
        else if (texto != (VText ?? ""))
            SetCurrentValue(VTextProperty, texto);
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VTextProperty && caixa.Text != VText)
            caixa.Text = VText;
        Atualizar();
    }

    private void Atualizar()
    {
        var foco = caixa.IsFocused;
        descricao.Text = VDescriptionText;
        fundoDescricao.IsVisible = VIsDescriptionVisible;
        fundoDescricao.Background = VDescriptionBackground;
        descricao.Foreground = VDescriptionForeground ?? Foreground;
        descricao.FontSize = VDescriptionFontSize;
        descricao.FontWeight = VDescriptionFontWeight;
        caixa.Watermark = VTextWatermark;
        caixa.Background = (foco ? VBackgroundFocus : null) ?? VBackground ?? Brushes.Transparent;
        caixa.BorderBrush = (foco ? VBorderBrushFocus : null) ?? VBorderBrush;
        caixa.BorderThickness = foco ? VBorderThicknessFocus : VBorderThickness;
        caixa.CornerRadius = VCornerRadius;
        caixa.Foreground = (foco ? VTextForegroundFocus : null) ?? VTextForeground ?? Foreground;
        caixa.FontSize = double.IsNaN(VTextFontSize) ? VContentFontSize : VTextFontSize;
        caixa.FontWeight = VContentFontWeight;
        caixa.Padding = VTextBoxPadding;
        caixa.TextAlignment = VTextBoxTextAlignment;
        painel.Width = VWidth;
        caixa.Height = VHeight;
    }
}

/// <summary>A combo box sized by VWidth/VHeight.</summary>
public partial class VComboBox : ComboBox
{
    protected override Type StyleKeyOverride => typeof(ComboBox);

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VWidthProperty)
            Width = VWidth;
        else if (change.Property == VHeightProperty)
            Height = VHeight;
        else if (change.Property == VContentFontSizeProperty)
            FontSize = VContentFontSize;
        else if (change.Property == NormalBorderThicknessProperty)
            BorderThickness = NormalBorderThickness;
    }
}

/// <summary>Keeps the digits of a typed text (and its first decimal separator, where decimals are allowed).</summary>
public static class Numeros
{
    public static string Filtrar(string texto, bool decimais)
    {
        var separador = false;
        var resultado = new System.Text.StringBuilder();
        foreach (var c in texto)
        {
            if (char.IsDigit(c))
                resultado.Append(c);
            else if (decimais && !separador && (c == ',' || c == '.'))
            {
                separador = true;
                resultado.Append(c);
            }
        }
        return resultado.ToString();
    }
}
