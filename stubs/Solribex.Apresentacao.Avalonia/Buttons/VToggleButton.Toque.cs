// Stand-in detail of the library's toggle button: a tap does not flip it by itself. The screens decide its state
// in their Tapped handlers (they read IsChecked there as the state before the tap) or through its binding.
namespace Solribex.Apresentacao.Avalonia.Buttons;

public partial class VToggleButton
{
    protected override void Toggle()
    {
    }
}
