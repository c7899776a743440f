// Stand-in for the Solribex control library's radio button: an Avalonia RadioButton drawn by the theme.
// The ellipse sizes are kept for the screens that set them.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Buttons.RadioButtons;

public partial class VRadioButton : RadioButton
{
    protected override Type StyleKeyOverride => typeof(RadioButton);
}
