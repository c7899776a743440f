// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VButton
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalForeground));
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VPressedBorderBrush));
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }

    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), defaultValue: double.NaN);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }

    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), defaultValue: double.NaN);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<IImage?> VNormalImageOneProperty = AvaloniaProperty.Register<VButton, IImage?>(nameof(VNormalImageOne));
    public IImage? VNormalImageOne { get => GetValue(VNormalImageOneProperty); set => SetValue(VNormalImageOneProperty, value); }

    public static readonly StyledProperty<IImage?> VPressedImageOneProperty = AvaloniaProperty.Register<VButton, IImage?>(nameof(VPressedImageOne));
    public IImage? VPressedImageOne { get => GetValue(VPressedImageOneProperty); set => SetValue(VPressedImageOneProperty, value); }

    public static readonly StyledProperty<double> VImageOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VImageOneWidth), defaultValue: double.NaN);
    public double VImageOneWidth { get => GetValue(VImageOneWidthProperty); set => SetValue(VImageOneWidthProperty, value); }

    public static readonly StyledProperty<double> VImageOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VImageOneHeight), defaultValue: double.NaN);
    public double VImageOneHeight { get => GetValue(VImageOneHeightProperty); set => SetValue(VImageOneHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VImageOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VImageOneMargin));
    public Thickness VImageOneMargin { get => GetValue(VImageOneMarginProperty); set => SetValue(VImageOneMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VImageOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VImageOneHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VImageOneHorizontalAlignment { get => GetValue(VImageOneHorizontalAlignmentProperty); set => SetValue(VImageOneHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VImageOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VImageOneVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VImageOneVerticalAlignment { get => GetValue(VImageOneVerticalAlignmentProperty); set => SetValue(VImageOneVerticalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VToggleButton
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VToggleButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<string?> VTextCheckedProperty = AvaloniaProperty.Register<VToggleButton, string?>(nameof(VTextChecked));
    public string? VTextChecked { get => GetValue(VTextCheckedProperty); set => SetValue(VTextCheckedProperty, value); }

    public static readonly StyledProperty<string?> VTextUncheckedProperty = AvaloniaProperty.Register<VToggleButton, string?>(nameof(VTextUnchecked));
    public string? VTextUnchecked { get => GetValue(VTextUncheckedProperty); set => SetValue(VTextUncheckedProperty, value); }

    public static readonly StyledProperty<VButtonEffects> VButtonEffectProperty = AvaloniaProperty.Register<VToggleButton, VButtonEffects>(nameof(VButtonEffect));
    public VButtonEffects VButtonEffect { get => GetValue(VButtonEffectProperty); set => SetValue(VButtonEffectProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VToggleButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VToggleButton, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VToggleButton, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VToggleButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VToggleButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VToggleButton, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VNormalForeground));
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VPressedBorderBrush));
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VToggleButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<VToggleButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty = AvaloniaProperty.Register<VToggleButton, Geometry?>(nameof(VPressedIconOne));
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }

    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VToggleButton, double>(nameof(VIconOneWidth), defaultValue: double.NaN);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }

    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VToggleButton, double>(nameof(VIconOneHeight), defaultValue: double.NaN);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VToggleButton, Thickness>(nameof(VIconOneMargin));
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<IImage?> VNormalImageOneProperty = AvaloniaProperty.Register<VToggleButton, IImage?>(nameof(VNormalImageOne));
    public IImage? VNormalImageOne { get => GetValue(VNormalImageOneProperty); set => SetValue(VNormalImageOneProperty, value); }

    public static readonly StyledProperty<IImage?> VPressedImageOneProperty = AvaloniaProperty.Register<VToggleButton, IImage?>(nameof(VPressedImageOne));
    public IImage? VPressedImageOne { get => GetValue(VPressedImageOneProperty); set => SetValue(VPressedImageOneProperty, value); }

    public static readonly StyledProperty<double> VImageOneWidthProperty = AvaloniaProperty.Register<VToggleButton, double>(nameof(VImageOneWidth), defaultValue: double.NaN);
    public double VImageOneWidth { get => GetValue(VImageOneWidthProperty); set => SetValue(VImageOneWidthProperty, value); }

    public static readonly StyledProperty<double> VImageOneHeightProperty = AvaloniaProperty.Register<VToggleButton, double>(nameof(VImageOneHeight), defaultValue: double.NaN);
    public double VImageOneHeight { get => GetValue(VImageOneHeightProperty); set => SetValue(VImageOneHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VImageOneMarginProperty = AvaloniaProperty.Register<VToggleButton, Thickness>(nameof(VImageOneMargin));
    public Thickness VImageOneMargin { get => GetValue(VImageOneMarginProperty); set => SetValue(VImageOneMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VImageOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, HorizontalAlignment>(nameof(VImageOneHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VImageOneHorizontalAlignment { get => GetValue(VImageOneHorizontalAlignmentProperty); set => SetValue(VImageOneHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VImageOneVerticalAlignmentProperty = AvaloniaProperty.Register<VToggleButton, VerticalAlignment>(nameof(VImageOneVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VImageOneVerticalAlignment { get => GetValue(VImageOneVerticalAlignmentProperty); set => SetValue(VImageOneVerticalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VTextButton
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VTextButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VTextButton, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VTextButton, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VTextButton, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VTextButton, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalForeground));
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VTextButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VTextButtonWithLeftIcon
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VTextHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalForeground));
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }

    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconWidth), defaultValue: double.NaN);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }

    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconHeight), defaultValue: double.NaN);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VIconMarginProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VIconMargin));
    public Thickness VIconMargin { get => GetValue(VIconMarginProperty); set => SetValue(VIconMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VIconHorizontalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VIconHorizontalAlignment), defaultValue: HorizontalAlignment.Left);
    public HorizontalAlignment VIconHorizontalAlignment { get => GetValue(VIconHorizontalAlignmentProperty); set => SetValue(VIconHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VIconVerticalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VIconVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VIconVerticalAlignment { get => GetValue(VIconVerticalAlignmentProperty); set => SetValue(VIconVerticalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VCustomButton
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VCustomButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VCustomButton, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Bottom);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VCustomButton, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VCustomButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverBackground));
    public IBrush? VPointeroverBackground { get => GetValue(VPointeroverBackgroundProperty); set => SetValue(VPointeroverBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBorderBrush));
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalTextForeground));
    public IBrush? VNormalTextForeground { get => GetValue(VNormalTextForegroundProperty); set => SetValue(VNormalTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedTextForeground));
    public IBrush? VPressedTextForeground { get => GetValue(VPressedTextForegroundProperty); set => SetValue(VPressedTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointoverTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointoverTextForeground));
    public IBrush? VPointoverTextForeground { get => GetValue(VPointoverTextForegroundProperty); set => SetValue(VPointoverTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverIconForeground));
    public IBrush? VPointeroverIconForeground { get => GetValue(VPointeroverIconForegroundProperty); set => SetValue(VPointeroverIconForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }

    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconWidth), defaultValue: double.NaN);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }

    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconHeight), defaultValue: double.NaN);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }

    public static readonly StyledProperty<IImage?> VNormalImageProperty = AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VNormalImage));
    public IImage? VNormalImage { get => GetValue(VNormalImageProperty); set => SetValue(VNormalImageProperty, value); }

    public static readonly StyledProperty<IImage?> VPressedImageProperty = AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VPressedImage));
    public IImage? VPressedImage { get => GetValue(VPressedImageProperty); set => SetValue(VPressedImageProperty, value); }

    public static readonly StyledProperty<double> VImageWidthProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageWidth), defaultValue: double.NaN);
    public double VImageWidth { get => GetValue(VImageWidthProperty); set => SetValue(VImageWidthProperty, value); }

    public static readonly StyledProperty<double> VImageHeightProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageHeight), defaultValue: double.NaN);
    public double VImageHeight { get => GetValue(VImageHeightProperty); set => SetValue(VImageHeightProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class GroupButton
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<GroupButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VTextForeground));
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }

    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<GroupButton, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<GroupButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<GroupButton, VerticalAlignment>(nameof(VTextVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<GroupButton, double>(nameof(VFontSize), defaultValue: 16);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<GroupButton, FontWeight>(nameof(VFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<GroupButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<GroupButton, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedBackgroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedBackground));
    public IBrush? VCheckedBackground { get => GetValue(VCheckedBackgroundProperty); set => SetValue(VCheckedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedBorderBrushProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedBorderBrush));
    public IBrush? VCheckedBorderBrush { get => GetValue(VCheckedBorderBrushProperty); set => SetValue(VCheckedBorderBrushProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedIconForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedIconForeground));
    public IBrush? VCheckedIconForeground { get => GetValue(VCheckedIconForegroundProperty); set => SetValue(VCheckedIconForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VCheckedTextForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedTextForeground));
    public IBrush? VCheckedTextForeground { get => GetValue(VCheckedTextForegroundProperty); set => SetValue(VCheckedTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundColorProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VPointeroverBackgroundColor));
    public IBrush? VPointeroverBackgroundColor { get => GetValue(VPointeroverBackgroundColorProperty); set => SetValue(VPointeroverBackgroundColorProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VPointeroverIconForeground));
    public IBrush? VPointeroverIconForeground { get => GetValue(VPointeroverIconForegroundProperty); set => SetValue(VPointeroverIconForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPointeroverTextForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VPointeroverTextForeground));
    public IBrush? VPointeroverTextForeground { get => GetValue(VPointeroverTextForegroundProperty); set => SetValue(VPointeroverTextForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<GroupButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }

    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<GroupButton, double>(nameof(VIconOneWidth), defaultValue: double.NaN);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }

    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<GroupButton, double>(nameof(VIconOneHeight), defaultValue: double.NaN);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<GroupButton, Thickness>(nameof(VIconOneMargin));
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<GroupButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), defaultValue: HorizontalAlignment.Left);
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VStatusButton
{
    public static readonly StyledProperty<bool> VIsCheckedProperty = AvaloniaProperty.Register<VStatusButton, bool>(nameof(VIsChecked), defaultBindingMode: BindingMode.TwoWay);
    public bool VIsChecked { get => GetValue(VIsCheckedProperty); set => SetValue(VIsCheckedProperty, value); }

    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VStatusButton, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }

    public static readonly StyledProperty<double> VTextFontSizeProperty = AvaloniaProperty.Register<VStatusButton, double>(nameof(VTextFontSize), defaultValue: 16);
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }

    public static readonly StyledProperty<TemplateType> VTemplateTypeProperty = AvaloniaProperty.Register<VStatusButton, TemplateType>(nameof(VTemplateType));
    public TemplateType VTemplateType { get => GetValue(VTemplateTypeProperty); set => SetValue(VTemplateTypeProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class VIconButton
{
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VIconButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VIconButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VIconButton, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VIconButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VIconButton, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }

    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VIconButton, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }

    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VIconButton, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }

    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VIconButton, double>(nameof(VIconWidth), defaultValue: double.NaN);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }

    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VIconButton, double>(nameof(VIconHeight), defaultValue: double.NaN);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VIconHorizontalAlignmentProperty = AvaloniaProperty.Register<VIconButton, HorizontalAlignment>(nameof(VIconHorizontalAlignment), defaultValue: HorizontalAlignment.Center);
    public HorizontalAlignment VIconHorizontalAlignment { get => GetValue(VIconHorizontalAlignmentProperty); set => SetValue(VIconHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VIconVerticalAlignmentProperty = AvaloniaProperty.Register<VIconButton, VerticalAlignment>(nameof(VIconVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VIconVerticalAlignment { get => GetValue(VIconVerticalAlignmentProperty); set => SetValue(VIconVerticalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class CustomButton
{
    public static readonly StyledProperty<bool> IsCheckedProperty = AvaloniaProperty.Register<CustomButton, bool>(nameof(IsChecked));
    public bool IsChecked { get => GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }

    public static readonly StyledProperty<Geometry?> CheckedIconProperty = AvaloniaProperty.Register<CustomButton, Geometry?>(nameof(CheckedIcon));
    public Geometry? CheckedIcon { get => GetValue(CheckedIconProperty); set => SetValue(CheckedIconProperty, value); }

    public static readonly StyledProperty<Geometry?> UncheckedIconProperty = AvaloniaProperty.Register<CustomButton, Geometry?>(nameof(UncheckedIcon));
    public Geometry? UncheckedIcon { get => GetValue(UncheckedIconProperty); set => SetValue(UncheckedIconProperty, value); }

    public static readonly StyledProperty<IBrush?> CheckedBackgroundProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CheckedBackground));
    public IBrush? CheckedBackground { get => GetValue(CheckedBackgroundProperty); set => SetValue(CheckedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> UncheckedBackgroundProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(UncheckedBackground));
    public IBrush? UncheckedBackground { get => GetValue(UncheckedBackgroundProperty); set => SetValue(UncheckedBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> CbBorderBrushCheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CbBorderBrushChecked));
    public IBrush? CbBorderBrushChecked { get => GetValue(CbBorderBrushCheckedProperty); set => SetValue(CbBorderBrushCheckedProperty, value); }

    public static readonly StyledProperty<IBrush?> CbBorderBrushUncheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(CbBorderBrushUnchecked));
    public IBrush? CbBorderBrushUnchecked { get => GetValue(CbBorderBrushUncheckedProperty); set => SetValue(CbBorderBrushUncheckedProperty, value); }

    public static readonly StyledProperty<IBrush?> IconForegroundCheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(IconForegroundChecked));
    public IBrush? IconForegroundChecked { get => GetValue(IconForegroundCheckedProperty); set => SetValue(IconForegroundCheckedProperty, value); }

    public static readonly StyledProperty<IBrush?> IconForegroundUncheckedProperty = AvaloniaProperty.Register<CustomButton, IBrush?>(nameof(IconForegroundUnchecked));
    public IBrush? IconForegroundUnchecked { get => GetValue(IconForegroundUncheckedProperty); set => SetValue(IconForegroundUncheckedProperty, value); }

    public static readonly StyledProperty<double> IconWidthProperty = AvaloniaProperty.Register<CustomButton, double>(nameof(IconWidth), defaultValue: double.NaN);
    public double IconWidth { get => GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }

    public static readonly StyledProperty<double> IconHeightProperty = AvaloniaProperty.Register<CustomButton, double>(nameof(IconHeight), defaultValue: double.NaN);
    public double IconHeight { get => GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }

    public static readonly StyledProperty<Thickness> ToggleBorderThicknessProperty = AvaloniaProperty.Register<CustomButton, Thickness>(nameof(ToggleBorderThickness));
    public Thickness ToggleBorderThickness { get => GetValue(ToggleBorderThicknessProperty); set => SetValue(ToggleBorderThicknessProperty, value); }

    public static readonly StyledProperty<CornerRadius> ToggleButtonCornerRadiusProperty = AvaloniaProperty.Register<CustomButton, CornerRadius>(nameof(ToggleButtonCornerRadius));
    public CornerRadius ToggleButtonCornerRadius { get => GetValue(ToggleButtonCornerRadiusProperty); set => SetValue(ToggleButtonCornerRadiusProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> ToggleHorizontalAlignmentProperty = AvaloniaProperty.Register<CustomButton, HorizontalAlignment>(nameof(ToggleHorizontalAlignment), defaultValue: HorizontalAlignment.Stretch);
    public HorizontalAlignment ToggleHorizontalAlignment { get => GetValue(ToggleHorizontalAlignmentProperty); set => SetValue(ToggleHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> ToggleVerticalAlignmentProperty = AvaloniaProperty.Register<CustomButton, VerticalAlignment>(nameof(ToggleVerticalAlignment), defaultValue: VerticalAlignment.Stretch);
    public VerticalAlignment ToggleVerticalAlignment { get => GetValue(ToggleVerticalAlignmentProperty); set => SetValue(ToggleVerticalAlignmentProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class ButtonExpanderBase
{
    public static readonly StyledProperty<bool> IsExpandedProperty = AvaloniaProperty.Register<ButtonExpanderBase, bool>(nameof(IsExpanded), defaultBindingMode: BindingMode.TwoWay);
    public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

    public static readonly StyledProperty<ButtonExpandDirection> ExpandDirectionProperty = AvaloniaProperty.Register<ButtonExpanderBase, ButtonExpandDirection>(nameof(ExpandDirection), defaultValue: ButtonExpandDirection.Right);
    public ButtonExpandDirection ExpandDirection { get => GetValue(ExpandDirectionProperty); set => SetValue(ExpandDirectionProperty, value); }

    public static readonly StyledProperty<double> OpenLengthProperty = AvaloniaProperty.Register<ButtonExpanderBase, double>(nameof(OpenLength), defaultValue: 200);
    public double OpenLength { get => GetValue(OpenLengthProperty); set => SetValue(OpenLengthProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class ButtonContentExpander
{
    public static readonly StyledProperty<IBrush?> CbBackgroundCheckedProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbBackgroundChecked));
    public IBrush? CbBackgroundChecked { get => GetValue(CbBackgroundCheckedProperty); set => SetValue(CbBackgroundCheckedProperty, value); }

    public static readonly StyledProperty<IBrush?> CbBackgroundUncheckedProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbBackgroundUnchecked));
    public IBrush? CbBackgroundUnchecked { get => GetValue(CbBackgroundUncheckedProperty); set => SetValue(CbBackgroundUncheckedProperty, value); }

    public static readonly StyledProperty<Geometry?> CbCheckedIconProperty = AvaloniaProperty.Register<ButtonContentExpander, Geometry?>(nameof(CbCheckedIcon));
    public Geometry? CbCheckedIcon { get => GetValue(CbCheckedIconProperty); set => SetValue(CbCheckedIconProperty, value); }

    public static readonly StyledProperty<Geometry?> CbUncheckedIconProperty = AvaloniaProperty.Register<ButtonContentExpander, Geometry?>(nameof(CbUncheckedIcon));
    public Geometry? CbUncheckedIcon { get => GetValue(CbUncheckedIconProperty); set => SetValue(CbUncheckedIconProperty, value); }

    public static readonly StyledProperty<IBrush?> CbCheckedIconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbCheckedIconForeground));
    public IBrush? CbCheckedIconForeground { get => GetValue(CbCheckedIconForegroundProperty); set => SetValue(CbCheckedIconForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> CbUncheckedIconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(CbUncheckedIconForeground));
    public IBrush? CbUncheckedIconForeground { get => GetValue(CbUncheckedIconForegroundProperty); set => SetValue(CbUncheckedIconForegroundProperty, value); }

    public static readonly StyledProperty<bool> CbUnderlineEnabledProperty = AvaloniaProperty.Register<ButtonContentExpander, bool>(nameof(CbUnderlineEnabled));
    public bool CbUnderlineEnabled { get => GetValue(CbUnderlineEnabledProperty); set => SetValue(CbUnderlineEnabledProperty, value); }

    public static readonly StyledProperty<Geometry?> IconProperty = AvaloniaProperty.Register<ButtonContentExpander, Geometry?>(nameof(Icon));
    public Geometry? Icon { get => GetValue(IconProperty); set => SetValue(IconProperty, value); }

    public static readonly StyledProperty<IBrush?> IconForegroundProperty = AvaloniaProperty.Register<ButtonContentExpander, IBrush?>(nameof(IconForeground));
    public IBrush? IconForeground { get => GetValue(IconForegroundProperty); set => SetValue(IconForegroundProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
public partial class ButtonListExpander
{
    public static readonly StyledProperty<bool> IsExpandedProperty = AvaloniaProperty.Register<ButtonListExpander, bool>(nameof(IsExpanded), defaultBindingMode: BindingMode.TwoWay);
    public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }

    public static readonly StyledProperty<ButtonExpandDirection> ExpandDirectionProperty = AvaloniaProperty.Register<ButtonListExpander, ButtonExpandDirection>(nameof(ExpandDirection), defaultValue: ButtonExpandDirection.Right);
    public ButtonExpandDirection ExpandDirection { get => GetValue(ExpandDirectionProperty); set => SetValue(ExpandDirectionProperty, value); }

    public static readonly StyledProperty<double> OpenLengthProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(OpenLength), defaultValue: 317);
    public double OpenLength { get => GetValue(OpenLengthProperty); set => SetValue(OpenLengthProperty, value); }

    public static readonly StyledProperty<double> PaneLengthProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(PaneLength));
    public double PaneLength { get => GetValue(PaneLengthProperty); set => SetValue(PaneLengthProperty, value); }

    public static readonly StyledProperty<double> VButtonWidthProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(VButtonWidth), defaultValue: 80);
    public double VButtonWidth { get => GetValue(VButtonWidthProperty); set => SetValue(VButtonWidthProperty, value); }

    public static readonly StyledProperty<double> VButtonHeightProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(VButtonHeight), defaultValue: 74);
    public double VButtonHeight { get => GetValue(VButtonHeightProperty); set => SetValue(VButtonHeightProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VButtonVerticalAlignmentProperty = AvaloniaProperty.Register<ButtonListExpander, VerticalAlignment>(nameof(VButtonVerticalAlignment), defaultValue: VerticalAlignment.Bottom);
    public VerticalAlignment VButtonVerticalAlignment { get => GetValue(VButtonVerticalAlignmentProperty); set => SetValue(VButtonVerticalAlignmentProperty, value); }

    public static readonly StyledProperty<Geometry?> VButtonIconProperty = AvaloniaProperty.Register<ButtonListExpander, Geometry?>(nameof(VButtonIcon));
    public Geometry? VButtonIcon { get => GetValue(VButtonIconProperty); set => SetValue(VButtonIconProperty, value); }

    public static readonly StyledProperty<Geometry?> VButtonIconOpenedProperty = AvaloniaProperty.Register<ButtonListExpander, Geometry?>(nameof(VButtonIconOpened));
    public Geometry? VButtonIconOpened { get => GetValue(VButtonIconOpenedProperty); set => SetValue(VButtonIconOpenedProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonIconForegroundProperty = AvaloniaProperty.Register<ButtonListExpander, IBrush?>(nameof(VButtonIconForeground));
    public IBrush? VButtonIconForeground { get => GetValue(VButtonIconForegroundProperty); set => SetValue(VButtonIconForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonIconForegroundOpenedProperty = AvaloniaProperty.Register<ButtonListExpander, IBrush?>(nameof(VButtonIconForegroundOpened));
    public IBrush? VButtonIconForegroundOpened { get => GetValue(VButtonIconForegroundOpenedProperty); set => SetValue(VButtonIconForegroundOpenedProperty, value); }

    public static readonly StyledProperty<double> VButtonIconWidthProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(VButtonIconWidth), defaultValue: 40);
    public double VButtonIconWidth { get => GetValue(VButtonIconWidthProperty); set => SetValue(VButtonIconWidthProperty, value); }

    public static readonly StyledProperty<double> VButtonIconHeightProperty = AvaloniaProperty.Register<ButtonListExpander, double>(nameof(VButtonIconHeight), defaultValue: 40);
    public double VButtonIconHeight { get => GetValue(VButtonIconHeightProperty); set => SetValue(VButtonIconHeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<ButtonListExpander, IBrush?>(nameof(VButtonNormalBackground));
    public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonPointeroverBackgroundProperty = AvaloniaProperty.Register<ButtonListExpander, IBrush?>(nameof(VButtonPointeroverBackground));
    public IBrush? VButtonPointeroverBackground { get => GetValue(VButtonPointeroverBackgroundProperty); set => SetValue(VButtonPointeroverBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<ButtonListExpander, IBrush?>(nameof(VButtonPressedBackground));
    public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
}
}
