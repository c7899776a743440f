// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp
{
public partial class DialogHost
{
    public static readonly StyledProperty<global::Avalonia.Controls.Templates.IDataTemplate?> DialogContentTemplateProperty = AvaloniaProperty.Register<DialogHost, global::Avalonia.Controls.Templates.IDataTemplate?>(nameof(DialogContentTemplate));
    public global::Avalonia.Controls.Templates.IDataTemplate? DialogContentTemplate { get => GetValue(DialogContentTemplateProperty); set => SetValue(DialogContentTemplateProperty, value); }

    public static readonly StyledProperty<object?> DialogContentProperty = AvaloniaProperty.Register<DialogHost, object?>(nameof(DialogContent));
    public object? DialogContent { get => GetValue(DialogContentProperty); set => SetValue(DialogContentProperty, value); }
}
}
