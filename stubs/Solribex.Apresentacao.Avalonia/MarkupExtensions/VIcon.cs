// Stand-in for the Solribex control library's icon attached values: a Label themed with "MonitorTheme" (see
// Definitions/RecursosSolribex.cs) shows VIcon.Icon beside its content, at VIcon.Position.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.MarkupExtensions;

public enum VIconPosition { Left, Top, Right, Bottom }

public static class VIcon
{
    public static readonly AttachedProperty<Geometry?> IconProperty = AvaloniaProperty.RegisterAttached<Control, Geometry?>("Icon", typeof(VIcon));
    public static readonly AttachedProperty<double> WidthProperty = AvaloniaProperty.RegisterAttached<Control, double>("Width", typeof(VIcon), double.NaN);
    public static readonly AttachedProperty<double> HeightProperty = AvaloniaProperty.RegisterAttached<Control, double>("Height", typeof(VIcon), double.NaN);
    public static readonly AttachedProperty<Thickness> MarginProperty = AvaloniaProperty.RegisterAttached<Control, Thickness>("Margin", typeof(VIcon));
    public static readonly AttachedProperty<VIconPosition> PositionProperty = AvaloniaProperty.RegisterAttached<Control, VIconPosition>("Position", typeof(VIcon));

    public static Geometry? GetIcon(Control c) => c.GetValue(IconProperty);
    public static void SetIcon(Control c, Geometry? v) => c.SetValue(IconProperty, v);
    public static double GetWidth(Control c) => c.GetValue(WidthProperty);
    public static void SetWidth(Control c, double v) => c.SetValue(WidthProperty, v);
    public static double GetHeight(Control c) => c.GetValue(HeightProperty);
    public static void SetHeight(Control c, double v) => c.SetValue(HeightProperty, v);
    public static Thickness GetMargin(Control c) => c.GetValue(MarginProperty);
    public static void SetMargin(Control c, Thickness v) => c.SetValue(MarginProperty, v);
    public static VIconPosition GetPosition(Control c) => c.GetValue(PositionProperty);
    public static void SetPosition(Control c, VIconPosition v) => c.SetValue(PositionProperty, v);
}
