// Stand-in for the Solribex control library's switch: Avalonia's ToggleSwitch, drawn by the theme's dark
// variant, as the black screens that use it need.
using Avalonia.Controls;
using Avalonia.Styling;

namespace Solribex.Apresentacao.Avalonia.ToggleSwitches;

public class VToggleSwitch : ToggleSwitch
{
    public VToggleSwitch() => SetValue(ThemeVariantScope.ActualThemeVariantProperty, ThemeVariant.Dark);

    protected override Type StyleKeyOverride => typeof(ToggleSwitch);
}
