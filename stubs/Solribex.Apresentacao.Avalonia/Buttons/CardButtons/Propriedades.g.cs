// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Buttons.CardButtons
{
public partial class VCardController
{
    public static readonly StyledProperty<string?> VccTextProperty = AvaloniaProperty.Register<VCardController, string?>(nameof(VccText));
    public string? VccText { get => GetValue(VccTextProperty); set => SetValue(VccTextProperty, value); }

    public static readonly StyledProperty<double> VccTextSizeProperty = AvaloniaProperty.Register<VCardController, double>(nameof(VccTextSize), defaultValue: 25);
    public double VccTextSize { get => GetValue(VccTextSizeProperty); set => SetValue(VccTextSizeProperty, value); }

    public static readonly StyledProperty<Geometry?> VccPressedIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VccPressedIcon));
    public Geometry? VccPressedIcon { get => GetValue(VccPressedIconProperty); set => SetValue(VccPressedIconProperty, value); }

    public static readonly StyledProperty<Geometry?> VccUnpressedIconProperty = AvaloniaProperty.Register<VCardController, Geometry?>(nameof(VccUnpressedIcon));
    public Geometry? VccUnpressedIcon { get => GetValue(VccUnpressedIconProperty); set => SetValue(VccUnpressedIconProperty, value); }

    public static readonly StyledProperty<IBrush?> VccIconForegroundPressedProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VccIconForegroundPressed));
    public IBrush? VccIconForegroundPressed { get => GetValue(VccIconForegroundPressedProperty); set => SetValue(VccIconForegroundPressedProperty, value); }

    public static readonly StyledProperty<IBrush?> VccIconForegroundUnpressedProperty = AvaloniaProperty.Register<VCardController, IBrush?>(nameof(VccIconForegroundUnpressed));
    public IBrush? VccIconForegroundUnpressed { get => GetValue(VccIconForegroundUnpressedProperty); set => SetValue(VccIconForegroundUnpressedProperty, value); }
}
}
