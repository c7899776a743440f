// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.ProgressBars
{
public partial class VProgressBarWithText
{
    public static readonly StyledProperty<double> VValueProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VValue));
    public double VValue { get => GetValue(VValueProperty); set => SetValue(VValueProperty, value); }

    public static readonly StyledProperty<double> VMaximumProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VMaximum), defaultValue: 100);
    public double VMaximum { get => GetValue(VMaximumProperty); set => SetValue(VMaximumProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VWidth), defaultValue: 200);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VHeight), defaultValue: 10);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VForegroundProperty = AvaloniaProperty.Register<VProgressBarWithText, IBrush?>(nameof(VForeground));
    public IBrush? VForeground { get => GetValue(VForegroundProperty); set => SetValue(VForegroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VBorderBrushProperty = AvaloniaProperty.Register<VProgressBarWithText, IBrush?>(nameof(VBorderBrush));
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }

    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VProgressBarWithText, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }

    public static readonly StyledProperty<double> VBorderWidthProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VBorderWidth), defaultValue: double.NaN);
    public double VBorderWidth { get => GetValue(VBorderWidthProperty); set => SetValue(VBorderWidthProperty, value); }

    public static readonly StyledProperty<double> VBorderHeightProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VBorderHeight), defaultValue: double.NaN);
    public double VBorderHeight { get => GetValue(VBorderHeightProperty); set => SetValue(VBorderHeightProperty, value); }

    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VProgressBarWithText, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }

    public static readonly StyledProperty<double> VTextFontSizeProperty = AvaloniaProperty.Register<VProgressBarWithText, double>(nameof(VTextFontSize), defaultValue: 20);
    public double VTextFontSize { get => GetValue(VTextFontSizeProperty); set => SetValue(VTextFontSizeProperty, value); }

    public static readonly StyledProperty<FontWeight> VTextFontWeightProperty = AvaloniaProperty.Register<VProgressBarWithText, FontWeight>(nameof(VTextFontWeight), defaultValue: FontWeight.Normal);
    public FontWeight VTextFontWeight { get => GetValue(VTextFontWeightProperty); set => SetValue(VTextFontWeightProperty, value); }

    public static readonly StyledProperty<IBrush?> VTextForegroundProperty = AvaloniaProperty.Register<VProgressBarWithText, IBrush?>(nameof(VTextForeground));
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VTextPercentageHorizontalAlignmentProperty = AvaloniaProperty.Register<VProgressBarWithText, HorizontalAlignment>(nameof(VTextPercentageHorizontalAlignment), defaultValue: HorizontalAlignment.Right);
    public HorizontalAlignment VTextPercentageHorizontalAlignment { get => GetValue(VTextPercentageHorizontalAlignmentProperty); set => SetValue(VTextPercentageHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<bool> VTextPercentageVisibilityProperty = AvaloniaProperty.Register<VProgressBarWithText, bool>(nameof(VTextPercentageVisibility), defaultValue: true);
    public bool VTextPercentageVisibility { get => GetValue(VTextPercentageVisibilityProperty); set => SetValue(VTextPercentageVisibilityProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.ProgressBars
{
public partial class VIndicatorBarWithPercentage
{
    public static readonly StyledProperty<double> VBarValueProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VBarValue));
    public double VBarValue { get => GetValue(VBarValueProperty); set => SetValue(VBarValueProperty, value); }

    public static readonly StyledProperty<double> VBarMinimumValueProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VBarMinimumValue));
    public double VBarMinimumValue { get => GetValue(VBarMinimumValueProperty); set => SetValue(VBarMinimumValueProperty, value); }

    public static readonly StyledProperty<double> VBarMaximumValueProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VBarMaximumValue), defaultValue: 100);
    public double VBarMaximumValue { get => GetValue(VBarMaximumValueProperty); set => SetValue(VBarMaximumValueProperty, value); }

    public static readonly StyledProperty<IBrush?> VBackBarColorProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, IBrush?>(nameof(VBackBarColor));
    public IBrush? VBackBarColor { get => GetValue(VBackBarColorProperty); set => SetValue(VBackBarColorProperty, value); }

    public static readonly StyledProperty<IBrush?> VFrontBarColorProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, IBrush?>(nameof(VFrontBarColor));
    public IBrush? VFrontBarColor { get => GetValue(VFrontBarColorProperty); set => SetValue(VFrontBarColorProperty, value); }

    public static readonly StyledProperty<IBrush?> VBarTextForegroundProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, IBrush?>(nameof(VBarTextForeground));
    public IBrush? VBarTextForeground { get => GetValue(VBarTextForegroundProperty); set => SetValue(VBarTextForegroundProperty, value); }

    public static readonly StyledProperty<double> VBarTextFontSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VBarTextFontSize), defaultValue: 20);
    public double VBarTextFontSize { get => GetValue(VBarTextFontSizeProperty); set => SetValue(VBarTextFontSizeProperty, value); }

    public static readonly StyledProperty<double> VBarHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VBarHeight), defaultValue: 30);
    public double VBarHeight { get => GetValue(VBarHeightProperty); set => SetValue(VBarHeightProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VDescriptionFontSize), defaultValue: 20);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<double> VContentWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VContentWidth), defaultValue: double.NaN);
    public double VContentWidth { get => GetValue(VContentWidthProperty); set => SetValue(VContentWidthProperty, value); }

    public static readonly StyledProperty<double> VContentHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VContentHeight), defaultValue: double.NaN);
    public double VContentHeight { get => GetValue(VContentHeightProperty); set => SetValue(VContentHeightProperty, value); }

    public static readonly StyledProperty<double> VHeaderWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VHeaderWidth), defaultValue: double.NaN);
    public double VHeaderWidth { get => GetValue(VHeaderWidthProperty); set => SetValue(VHeaderWidthProperty, value); }

    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VHeaderHeight), defaultValue: double.NaN);
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }

    public static readonly StyledProperty<double> VOpenHeaderSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VOpenHeaderSize), defaultValue: double.NaN);
    public double VOpenHeaderSize { get => GetValue(VOpenHeaderSizeProperty); set => SetValue(VOpenHeaderSizeProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VWidth), defaultValue: 200);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, double>(nameof(VHeight), defaultValue: 30);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VShouldAnimateProperty = AvaloniaProperty.Register<VIndicatorBarWithPercentage, bool>(nameof(VShouldAnimate));
    public bool VShouldAnimate { get => GetValue(VShouldAnimateProperty); set => SetValue(VShouldAnimateProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.ProgressBars
{
public partial class VIndicatorBarWithDynamicColor
{
    public static readonly StyledProperty<double> VBarValueProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VBarValue));
    public double VBarValue { get => GetValue(VBarValueProperty); set => SetValue(VBarValueProperty, value); }

    public static readonly StyledProperty<double> VTheoreticalDoseProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VTheoreticalDose));
    public double VTheoreticalDose { get => GetValue(VTheoreticalDoseProperty); set => SetValue(VTheoreticalDoseProperty, value); }

    public static readonly StyledProperty<double> VMidTaxLimitProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VMidTaxLimit), defaultValue: 5);
    public double VMidTaxLimit { get => GetValue(VMidTaxLimitProperty); set => SetValue(VMidTaxLimitProperty, value); }

    public static readonly StyledProperty<double> VCriticalTaxLimitProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VCriticalTaxLimit), defaultValue: 10);
    public double VCriticalTaxLimit { get => GetValue(VCriticalTaxLimitProperty); set => SetValue(VCriticalTaxLimitProperty, value); }

    public static readonly StyledProperty<IBrush?> VBarTextForegroundProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, IBrush?>(nameof(VBarTextForeground));
    public IBrush? VBarTextForeground { get => GetValue(VBarTextForegroundProperty); set => SetValue(VBarTextForegroundProperty, value); }

    public static readonly StyledProperty<double> VBarTextFontSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VBarTextFontSize), defaultValue: 20);
    public double VBarTextFontSize { get => GetValue(VBarTextFontSizeProperty); set => SetValue(VBarTextFontSizeProperty, value); }

    public static readonly StyledProperty<double> VBarHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VBarHeight), defaultValue: 30);
    public double VBarHeight { get => GetValue(VBarHeightProperty); set => SetValue(VBarHeightProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VDescriptionFontSize), defaultValue: 20);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<double> VContentWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VContentWidth), defaultValue: double.NaN);
    public double VContentWidth { get => GetValue(VContentWidthProperty); set => SetValue(VContentWidthProperty, value); }

    public static readonly StyledProperty<double> VContentHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VContentHeight), defaultValue: double.NaN);
    public double VContentHeight { get => GetValue(VContentHeightProperty); set => SetValue(VContentHeightProperty, value); }

    public static readonly StyledProperty<double> VHeaderWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VHeaderWidth), defaultValue: double.NaN);
    public double VHeaderWidth { get => GetValue(VHeaderWidthProperty); set => SetValue(VHeaderWidthProperty, value); }

    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VHeaderHeight), defaultValue: double.NaN);
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }

    public static readonly StyledProperty<double> VOpenHeaderSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VOpenHeaderSize), defaultValue: double.NaN);
    public double VOpenHeaderSize { get => GetValue(VOpenHeaderSizeProperty); set => SetValue(VOpenHeaderSizeProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VHorizontalAlignmentProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, HorizontalAlignment>(nameof(VHorizontalAlignment), defaultValue: HorizontalAlignment.Stretch);
    public HorizontalAlignment VHorizontalAlignment { get => GetValue(VHorizontalAlignmentProperty); set => SetValue(VHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VWidth), defaultValue: 200);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, double>(nameof(VHeight), defaultValue: 30);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VShouldAnimateProperty = AvaloniaProperty.Register<VIndicatorBarWithDynamicColor, bool>(nameof(VShouldAnimate));
    public bool VShouldAnimate { get => GetValue(VShouldAnimateProperty); set => SetValue(VShouldAnimateProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.ProgressBars
{
public partial class VIndicatorBarWithStaticColor
{
    public static readonly StyledProperty<double> VBarValueProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, double>(nameof(VBarValue));
    public double VBarValue { get => GetValue(VBarValueProperty); set => SetValue(VBarValueProperty, value); }

    public static readonly StyledProperty<IBrush?> VBarBackgroundProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, IBrush?>(nameof(VBarBackground));
    public IBrush? VBarBackground { get => GetValue(VBarBackgroundProperty); set => SetValue(VBarBackgroundProperty, value); }

    public static readonly StyledProperty<IBrush?> VBarTextForegroundProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, IBrush?>(nameof(VBarTextForeground));
    public IBrush? VBarTextForeground { get => GetValue(VBarTextForegroundProperty); set => SetValue(VBarTextForegroundProperty, value); }

    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }

    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, double>(nameof(VDescriptionFontSize), defaultValue: 20);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }

    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, double>(nameof(VWidth), defaultValue: 200);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }

    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, double>(nameof(VHeight), defaultValue: 30);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }

    public static readonly StyledProperty<bool> VShouldAnimateProperty = AvaloniaProperty.Register<VIndicatorBarWithStaticColor, bool>(nameof(VShouldAnimate));
    public bool VShouldAnimate { get => GetValue(VShouldAnimateProperty); set => SetValue(VShouldAnimateProperty, value); }
}
}
