// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Inputs
{
public partial class VTextBoxWithLabel
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VText), defaultBindingMode: BindingMode.TwoWay);
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<string?> VTextWatermarkProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VTextWatermark));
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VTextBoxWithLabel, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VIsDescriptionVisible), defaultValue: true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<bool> VAllowDecimalsProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VAllowDecimals));
    public bool VAllowDecimals { get => GetValue(VAllowDecimalsProperty); set => SetValue(VAllowDecimalsProperty, value); }

    public static readonly StyledProperty<bool> VOnlyNumbersProperty = AvaloniaProperty.Register<VTextBoxWithLabel, bool>(nameof(VOnlyNumbers));
    public bool VOnlyNumbers { get => GetValue(VOnlyNumbersProperty); set => SetValue(VOnlyNumbersProperty, value); }

    public static readonly StyledProperty<IBrush?> VBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBackground));
    public IBrush? VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VBackgroundFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBackgroundFocus));
    public IBrush? VBackgroundFocus { get => GetValue(VBackgroundFocusProperty); set => SetValue(VBackgroundFocusProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrush));
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VBorderBrushFocus));
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VBorderThicknessFocus));
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VContentFontSize), defaultValue: 18);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VContentFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VContentFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }

    public static readonly StyledProperty<double> VTextFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VTextFontSize), defaultValue: double.NaN);
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForeground));
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VTextForegroundFocus));
    public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }

    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty = AvaloniaProperty.Register<VTextBoxWithLabel, Thickness>(nameof(VTextBoxPadding));
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }

    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty = AvaloniaProperty.Register<VTextBoxWithLabel, TextAlignment>(nameof(VTextBoxTextAlignment), defaultValue: TextAlignment.Left);
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionBackground));
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VDescriptionFontSize), defaultValue: 18);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, FontWeight>(nameof(VDescriptionFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VTextBoxWithLabel, IBrush?>(nameof(VDescriptionForeground));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VHeight), defaultValue: double.NaN);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VTextBoxWithLabel, double>(nameof(VWidth), defaultValue: double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Inputs
{
public partial class VComboBox
{
    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VComboBox, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VComboBox, bool>(nameof(VIsDescriptionVisible), defaultValue: true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionBackground));
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VDescriptionFontSize), defaultValue: 16);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionForeground));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }

    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VContentFontSize), defaultValue: 16);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }

    public static readonly StyledProperty<IBrush?> VDropdownOpenBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDropdownOpenBorderBackground));
    public IBrush? VDropdownOpenBorderBackground { get => GetValue(VDropdownOpenBorderBackgroundProperty); set => SetValue(VDropdownOpenBorderBackgroundProperty, value); }

    public static readonly StyledProperty<Thickness> NormalBorderThicknessProperty = AvaloniaProperty.Register<VComboBox, Thickness>(nameof(NormalBorderThickness));
    public Thickness NormalBorderThickness { get => GetValue(NormalBorderThicknessProperty); set => SetValue(NormalBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> OpenedBorderThicknessProperty = AvaloniaProperty.Register<VComboBox, Thickness>(nameof(OpenedBorderThickness));
    public Thickness OpenedBorderThickness { get => GetValue(OpenedBorderThicknessProperty); set => SetValue(OpenedBorderThicknessProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VHeight), defaultValue: double.NaN);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VWidth), defaultValue: double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
}
}
