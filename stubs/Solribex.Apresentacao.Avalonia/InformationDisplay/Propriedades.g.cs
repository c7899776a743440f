// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.InformationDisplay
{
public partial class VSubtitle
{
    public static readonly StyledProperty<ColumnDefinitions?> VColumnDefinitionsProperty = AvaloniaProperty.Register<VSubtitle, ColumnDefinitions?>(nameof(VColumnDefinitions));
    public ColumnDefinitions? VColumnDefinitions { get => GetValue(VColumnDefinitionsProperty); set => SetValue(VColumnDefinitionsProperty, value); }

    public static readonly StyledProperty<System.Collections.IEnumerable?> VTitleListProperty = AvaloniaProperty.Register<VSubtitle, System.Collections.IEnumerable?>(nameof(VTitleList));
    public System.Collections.IEnumerable? VTitleList { get => GetValue(VTitleListProperty); set => SetValue(VTitleListProperty, value); }

    public static readonly StyledProperty<System.Collections.IEnumerable?> VDefaultInfoListProperty = AvaloniaProperty.Register<VSubtitle, System.Collections.IEnumerable?>(nameof(VDefaultInfoList));
    public System.Collections.IEnumerable? VDefaultInfoList { get => GetValue(VDefaultInfoListProperty); set => SetValue(VDefaultInfoListProperty, value); }
}
}
