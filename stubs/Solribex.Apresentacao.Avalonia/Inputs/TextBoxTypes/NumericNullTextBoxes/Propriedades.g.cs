// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes
{
public partial class FloatNumericNullTextBox
{
    public static readonly StyledProperty<float?> ValorNumericoProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, float?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);
    public float? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, bool>(nameof(VIsDescriptionVisible), defaultValue: true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, double>(nameof(VDescriptionFontSize), defaultValue: 18);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty = AvaloniaProperty.Register<FloatNumericNullTextBox, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
}
}
