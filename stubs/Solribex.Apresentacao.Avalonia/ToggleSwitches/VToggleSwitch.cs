// Stand-in for the Solribex control library's switch: Avalonia's ToggleSwitch, drawn by the theme.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.ToggleSwitches;

public class VToggleSwitch : ToggleSwitch
{
    protected override Type StyleKeyOverride => typeof(ToggleSwitch);
}
