// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Cards
{
public partial class TextBlockCard
{
    public static readonly StyledProperty<string?> TitleCardProperty = AvaloniaProperty.Register<TextBlockCard, string?>(nameof(TitleCard));
    public string? TitleCard { get => GetValue(TitleCardProperty); set => SetValue(TitleCardProperty, value); }

    public static readonly StyledProperty<object?> ContentCardProperty = AvaloniaProperty.Register<TextBlockCard, object?>(nameof(ContentCard));
    public object? ContentCard { get => GetValue(ContentCardProperty); set => SetValue(ContentCardProperty, value); }

    public static readonly StyledProperty<IBrush?> BackgroundCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(BackgroundCard));
    public IBrush? BackgroundCard { get => GetValue(BackgroundCardProperty); set => SetValue(BackgroundCardProperty, value); }

    public static readonly StyledProperty<IBrush?> ForegroundTitleCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundTitleCard));
    public IBrush? ForegroundTitleCard { get => GetValue(ForegroundTitleCardProperty); set => SetValue(ForegroundTitleCardProperty, value); }

    public static readonly StyledProperty<IBrush?> ForegroundContentCardProperty = AvaloniaProperty.Register<TextBlockCard, IBrush?>(nameof(ForegroundContentCard));
    public IBrush? ForegroundContentCard { get => GetValue(ForegroundContentCardProperty); set => SetValue(ForegroundContentCardProperty, value); }

    public static readonly StyledProperty<double> SizeFontCardProperty = AvaloniaProperty.Register<TextBlockCard, double>(nameof(SizeFontCard), defaultValue: 24);
    public double SizeFontCard { get => GetValue(SizeFontCardProperty); set => SetValue(SizeFontCardProperty, value); }
}
}

namespace Solribex.Apresentacao.Avalonia.Cards
{
public partial class VCardInfo
{
    public static readonly StyledProperty<VCardInfoBackgroundState> VCardBackgroundEnumProperty = AvaloniaProperty.Register<VCardInfo, VCardInfoBackgroundState>(nameof(VCardBackgroundEnum));
    public VCardInfoBackgroundState VCardBackgroundEnum { get => GetValue(VCardBackgroundEnumProperty); set => SetValue(VCardBackgroundEnumProperty, value); }

    public static readonly StyledProperty<string?> VCardContentTextProperty = AvaloniaProperty.Register<VCardInfo, string?>(nameof(VCardContentText));
    public string? VCardContentText { get => GetValue(VCardContentTextProperty); set => SetValue(VCardContentTextProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardContentTextForegroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardContentTextForeground));
    public IBrush? VCardContentTextForeground { get => GetValue(VCardContentTextForegroundProperty); set => SetValue(VCardContentTextForegroundProperty, value); }

    public static readonly StyledProperty<Thickness> VCardContentTextMarginProperty = AvaloniaProperty.Register<VCardInfo, Thickness>(nameof(VCardContentTextMargin));
    public Thickness VCardContentTextMargin { get => GetValue(VCardContentTextMarginProperty); set => SetValue(VCardContentTextMarginProperty, value); }

    public static readonly StyledProperty<string?> VCardStatusTextProperty = AvaloniaProperty.Register<VCardInfo, string?>(nameof(VCardStatusText));
    public string? VCardStatusText { get => GetValue(VCardStatusTextProperty); set => SetValue(VCardStatusTextProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardBorderBrushProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardBorderBrush));
    public IBrush? VCardBorderBrush { get => GetValue(VCardBorderBrushProperty); set => SetValue(VCardBorderBrushProperty, value); }

    public static readonly StyledProperty<Geometry?> VCardContentIconProperty = AvaloniaProperty.Register<VCardInfo, Geometry?>(nameof(VCardContentIcon));
    public Geometry? VCardContentIcon { get => GetValue(VCardContentIconProperty); set => SetValue(VCardContentIconProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardContentIconForegroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardContentIconForeground));
    public IBrush? VCardContentIconForeground { get => GetValue(VCardContentIconForegroundProperty); set => SetValue(VCardContentIconForegroundProperty, value); }

    public static readonly StyledProperty<double> VCardContentIconWidthProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentIconWidth), defaultValue: double.NaN);
    public double VCardContentIconWidth { get => GetValue(VCardContentIconWidthProperty); set => SetValue(VCardContentIconWidthProperty, value); }

    public static readonly StyledProperty<double> VCardContentIconHeightProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentIconHeight), defaultValue: double.NaN);
    public double VCardContentIconHeight { get => GetValue(VCardContentIconHeightProperty); set => SetValue(VCardContentIconHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsCardContentIconVisibleProperty = AvaloniaProperty.Register<VCardInfo, bool>(nameof(VIsCardContentIconVisible));
    public bool VIsCardContentIconVisible { get => GetValue(VIsCardContentIconVisibleProperty); set => SetValue(VIsCardContentIconVisibleProperty, value); }

    public static readonly StyledProperty<IImage?> VCardContentImageProperty = AvaloniaProperty.Register<VCardInfo, IImage?>(nameof(VCardContentImage));
    public IImage? VCardContentImage { get => GetValue(VCardContentImageProperty); set => SetValue(VCardContentImageProperty, value); }

    public static readonly StyledProperty<double> VCardContentImageWidthProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentImageWidth), defaultValue: double.NaN);
    public double VCardContentImageWidth { get => GetValue(VCardContentImageWidthProperty); set => SetValue(VCardContentImageWidthProperty, value); }

    public static readonly StyledProperty<double> VCardContentImageHeightProperty = AvaloniaProperty.Register<VCardInfo, double>(nameof(VCardContentImageHeight), defaultValue: double.NaN);
    public double VCardContentImageHeight { get => GetValue(VCardContentImageHeightProperty); set => SetValue(VCardContentImageHeightProperty, value); }

    public static readonly StyledProperty<bool> VIsCardContentImageVisibleProperty = AvaloniaProperty.Register<VCardInfo, bool>(nameof(VIsCardContentImageVisible));
    public bool VIsCardContentImageVisible { get => GetValue(VIsCardContentImageVisibleProperty); set => SetValue(VIsCardContentImageVisibleProperty, value); }

    public static readonly StyledProperty<IBrush?> VCardStatusEllipseBackgroundProperty = AvaloniaProperty.Register<VCardInfo, IBrush?>(nameof(VCardStatusEllipseBackground));
    public IBrush? VCardStatusEllipseBackground { get => GetValue(VCardStatusEllipseBackgroundProperty); set => SetValue(VCardStatusEllipseBackgroundProperty, value); }

    public static readonly StyledProperty<Thickness> VCardStatusEllipseMarginProperty = AvaloniaProperty.Register<VCardInfo, Thickness>(nameof(VCardStatusEllipseMargin));
    public Thickness VCardStatusEllipseMargin { get => GetValue(VCardStatusEllipseMarginProperty); set => SetValue(VCardStatusEllipseMarginProperty, value); }

    public static readonly StyledProperty<HorizontalAlignment> VCardStatusEllipseHorizontalAlignmentProperty = AvaloniaProperty.Register<VCardInfo, HorizontalAlignment>(nameof(VCardStatusEllipseHorizontalAlignment), defaultValue: HorizontalAlignment.Left);
    public HorizontalAlignment VCardStatusEllipseHorizontalAlignment { get => GetValue(VCardStatusEllipseHorizontalAlignmentProperty); set => SetValue(VCardStatusEllipseHorizontalAlignmentProperty, value); }

    public static readonly StyledProperty<VerticalAlignment> VCardStatusEllipseVerticalAlignmentProperty = AvaloniaProperty.Register<VCardInfo, VerticalAlignment>(nameof(VCardStatusEllipseVerticalAlignment), defaultValue: VerticalAlignment.Center);
    public VerticalAlignment VCardStatusEllipseVerticalAlignment { get => GetValue(VCardStatusEllipseVerticalAlignmentProperty); set => SetValue(VCardStatusEllipseVerticalAlignmentProperty, value); }
}
}
