// Stand-in for the Solribex control library's tab strip: Avalonia's TabControl and TabItem, drawn by the theme.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Tab;

public class SolribexTabControl : TabControl
{
    protected override Type StyleKeyOverride => typeof(TabControl);
}

public class SolribexTabItem : TabItem
{
    protected override Type StyleKeyOverride => typeof(TabItem);
}
