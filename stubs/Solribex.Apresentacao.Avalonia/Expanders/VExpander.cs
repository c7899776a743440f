// Stand-in for the Solribex control library's expander panel: an Avalonia Expander whose header shows
// VTitleText and that raises Unexpanded when it closes (Expanded when it opens, as Avalonia's does).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;

namespace Solribex.Apresentacao.Avalonia.Expanders;

public partial class VExpander : Expander
{
    public static readonly RoutedEvent<RoutedEventArgs> UnexpandedEvent =
        RoutedEvent.Register<VExpander, RoutedEventArgs>(nameof(Unexpanded), RoutingStrategies.Bubble);

    protected override Type StyleKeyOverride => typeof(Expander);

    public event EventHandler<RoutedEventArgs>? Unexpanded { add => AddHandler(UnexpandedEvent, value); remove => RemoveHandler(UnexpandedEvent, value); }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VTitleTextProperty)
            Header = VTitleText;
        else if (change.Property == IsExpandedProperty && !IsExpanded)
            RaiseEvent(new RoutedEventArgs(UnexpandedEvent));
    }
}
