// Stand-in for the Solribex control library: the styled properties (binding targets) of its controls, as the
// screens of src/ set and bind them. Written from a spec; the behaviour of each control is in its own file.
using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Controls.Primitives;
using Solribex.Apresentacao.Avalonia.Cards.Enums;

namespace Solribex.Apresentacao.Avalonia.Frames
{
public partial class InformationFrame
{
    public static readonly StyledProperty<string?> TextoTituloProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(TextoTitulo));
    public string? TextoTitulo { get => GetValue(TextoTituloProperty); set => SetValue(TextoTituloProperty, value); }

    public static readonly StyledProperty<object?> DadoProperty = AvaloniaProperty.Register<InformationFrame, object?>(nameof(Dado));
    public object? Dado { get => GetValue(DadoProperty); set => SetValue(DadoProperty, value); }

    public static readonly StyledProperty<string?> DadoStringProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(DadoString));
    public string? DadoString { get => GetValue(DadoStringProperty); set => SetValue(DadoStringProperty, value); }

    public static readonly StyledProperty<string?> TextoUnidadeProperty = AvaloniaProperty.Register<InformationFrame, string?>(nameof(TextoUnidade));
    public string? TextoUnidade { get => GetValue(TextoUnidadeProperty); set => SetValue(TextoUnidadeProperty, value); }

    public static readonly StyledProperty<UnidadeDado> UnidadeDadoProperty = AvaloniaProperty.Register<InformationFrame, UnidadeDado>(nameof(UnidadeDado), defaultValue: UnidadeDado.Padrao);
    public UnidadeDado UnidadeDado { get => GetValue(UnidadeDadoProperty); set => SetValue(UnidadeDadoProperty, value); }

    public static readonly StyledProperty<double> DadoFontSizeProperty = AvaloniaProperty.Register<InformationFrame, double>(nameof(DadoFontSize), defaultValue: 32);
    public double DadoFontSize { get => GetValue(DadoFontSizeProperty); set => SetValue(DadoFontSizeProperty, value); }

    public static readonly StyledProperty<IImage?> SourceImageProperty = AvaloniaProperty.Register<InformationFrame, IImage?>(nameof(SourceImage));
    public IImage? SourceImage { get => GetValue(SourceImageProperty); set => SetValue(SourceImageProperty, value); }

    public static readonly StyledProperty<double> ImageWidthProperty = AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageWidth), defaultValue: double.NaN);
    public double ImageWidth { get => GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }

    public static readonly StyledProperty<double> ImageHeightProperty = AvaloniaProperty.Register<InformationFrame, double>(nameof(ImageHeight), defaultValue: double.NaN);
    public double ImageHeight { get => GetValue(ImageHeightProperty); set => SetValue(ImageHeightProperty, value); }

    public static readonly StyledProperty<Thickness> ImageMarginProperty = AvaloniaProperty.Register<InformationFrame, Thickness>(nameof(ImageMargin));
    public Thickness ImageMargin { get => GetValue(ImageMarginProperty); set => SetValue(ImageMarginProperty, value); }
}
}
