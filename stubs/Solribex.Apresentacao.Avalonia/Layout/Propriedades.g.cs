// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Layout
{
public partial class SolribexLayout
{
    public static readonly StyledProperty<string?> TitleProperty = AvaloniaProperty.Register<SolribexLayout, string?>(nameof(Title));
    public string? Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public static readonly StyledProperty<object?> FooterContentProperty = AvaloniaProperty.Register<SolribexLayout, object?>(nameof(FooterContent));
    public object? FooterContent { get => GetValue(FooterContentProperty); set => SetValue(FooterContentProperty, value); }
}
}
