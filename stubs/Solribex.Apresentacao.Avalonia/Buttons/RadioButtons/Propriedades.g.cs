// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Buttons.RadioButtons
{
public partial class VRadioButton
{
    public static readonly StyledProperty<double> VEllipseWidthProperty = AvaloniaProperty.Register<VRadioButton, double>(nameof(VEllipseWidth), defaultValue: 20);
    public double VEllipseWidth { get => GetValue(VEllipseWidthProperty); set => SetValue(VEllipseWidthProperty, value); }

    public static readonly StyledProperty<double> VEllipseHeightProperty = AvaloniaProperty.Register<VRadioButton, double>(nameof(VEllipseHeight), defaultValue: 20);
    public double VEllipseHeight { get => GetValue(VEllipseHeightProperty); set => SetValue(VEllipseHeightProperty, value); }

    public static readonly StyledProperty<Thickness> VEllipseThicknessProperty = AvaloniaProperty.Register<VRadioButton, Thickness>(nameof(VEllipseThickness));
    public Thickness VEllipseThickness { get => GetValue(VEllipseThicknessProperty); set => SetValue(VEllipseThicknessProperty, value); }
}
}
