// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Expanders
{
public partial class VExpander
{
    public static readonly StyledProperty<string?> VTitleTextProperty = AvaloniaProperty.Register<VExpander, string?>(nameof(VTitleText));
    public string? VTitleText { get => GetValue(VTitleTextProperty); set => SetValue(VTitleTextProperty, value); }
}
}
