// Stand-in for the Solribex control library's tab strip: Avalonia's TabControl and TabItem, drawn by the theme.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab;

public class SolribexTabControl : TabControl
{
    /// <summary>Starts with no tab selected: the screens open a page by selecting its tab.</summary>
    public SolribexTabControl() => SelectionMode = SelectionMode.Single;

    protected override Type StyleKeyOverride => typeof(TabControl);
}

public class SolribexTabItem : TabItem
{
    protected override Type StyleKeyOverride => typeof(TabItem);
}
