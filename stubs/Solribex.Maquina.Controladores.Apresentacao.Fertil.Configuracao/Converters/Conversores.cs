// Stand-in for the configuration module's converters: numbers to text and back (the text boxes parse what is
// typed, with a dot or a comma; a text that is no number is reported as a validation error), kilograms,
// hectares and hectares per hour to text, a picture's bytes to a Bitmap, and "every field is filled"; and a text
// box for a number that shows its converter's refusal.
using System.Collections;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

/// <summary>A number to text (invariant culture, up to <paramref name="casas"/> decimals, with a unit if given), and text back to the bound number type.</summary>
public abstract class ConversorNumeroTexto : IValueConverter
{
    private readonly string formato;
    private readonly string unidade;
    private readonly bool inteiro;

    protected ConversorNumeroTexto(string formato, string unidade = "", bool inteiro = false)
    {
        this.formato = formato;
        this.unidade = unidade;
        this.inteiro = inteiro;
    }

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Numero(value) switch
    {
        null => "",
        var n => n.Value.ToString(formato, CultureInfo.InvariantCulture) + unidade,
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        var texto = (value?.ToString() ?? "").Trim();
        if (unidade.Length > 0 && texto.EndsWith(unidade.Trim(), StringComparison.OrdinalIgnoreCase))
            texto = texto[..^unidade.Trim().Length].Trim();
        var tipo = Nullable.GetUnderlyingType(targetType) ?? targetType;
        if (texto.Length == 0)
            return tipo != targetType || !targetType.IsValueType ? null : BindingOperations.DoNothing;
        var estilo = inteiro ? NumberStyles.Integer : NumberStyles.Float;
        if (!double.TryParse(texto.Replace(',', '.'), estilo, CultureInfo.InvariantCulture, out var numero))
            return new BindingNotification(new DataValidationException($"'{texto}' não é um número."), BindingErrorType.DataValidationError);
        if (tipo == typeof(object) || tipo == typeof(string))
            return numero;
        return System.Convert.ChangeType(numero, tipo, CultureInfo.InvariantCulture);
    }

    internal static double? Numero(object? valor) => valor switch
    {
        null or string => null,
        Hectare h => h.Value,
        IConvertible c => System.Convert.ToDouble(c, CultureInfo.InvariantCulture),
        _ => null,
    };
}

/// <summary>
/// A text box for a number. Avalonia's binding reports a notification that ConvertBack returns as a failed cast of
/// the notification; this box shows the error inside it, the refusal of its converter, as its validation error.
/// </summary>
public class CaixaDeNumero : TextBox
{
    protected override Type StyleKeyOverride => typeof(TextBox);

    /// <summary>The converter of the Text binding.</summary>
    public IValueConverter? Conversor { get; set; }

    protected override void UpdateDataValidation(AvaloniaProperty property, BindingValueType state, Exception? error)
    {
        if (property == TextProperty && Conversor?.ConvertBack(Text, typeof(object), null, CultureInfo.InvariantCulture) is BindingNotification { Error: { } recusa })
            error = recusa;
        base.UpdateDataValidation(property, state, error);
    }
}

public class ConvertFloatToString : ConversorNumeroTexto
{
    public ConvertFloatToString() : base("0.###")
    {
    }
}

public class ConvertIntToString : ConversorNumeroTexto
{
    public ConvertIntToString() : base("0", inteiro: true)
    {
    }
}

public class ConverterKgToString : ConversorNumeroTexto
{
    public ConverterKgToString() : base("0.##", " Kg")
    {
    }
}

/// <summary>True when every value is given: none null or unset, no text empty, no flag false.</summary>
public class AllFieldsValidConverter : IMultiValueConverter
{
    public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture) =>
        values.All(v => v is not (null or false) && v != AvaloniaPropertyUnset && !(v is string s && string.IsNullOrWhiteSpace(s)));

    private static readonly object AvaloniaPropertyUnset = global::Avalonia.AvaloniaProperty.UnsetValue;
}

public static class ConvertersFertil
{
    /// <summary>A picture (a MemoryStream, any stream or its bytes) to a Bitmap; null if it is no picture.</summary>
    public static FuncValueConverter<object?, Bitmap?> MemoryStreamToBitmapConverter { get; } = new(valor =>
    {
        var bytes = valor switch
        {
            MemoryStream m => m.ToArray(),
            Stream s => LerTudo(s),
            IEnumerable<byte> b => b.ToArray(),
            _ => null,
        };
        if (bytes is not { Length: > 0 })
            return null;
        try
        {
            return new Bitmap(new MemoryStream(bytes));
        }
        catch (Exception)
        {
            return null;
        }
    });

    public static IValueConverter FloatNullToStringConverter { get; } = new ConvertFloatToString();

    public static IValueConverter IntNullToStringConverter { get; } = new ConvertIntToString();

    /// <summary>An area in hectares (a number or a Hectare) to "12.34 ha".</summary>
    public static IValueConverter HactarConverter { get; } = new Texto(" ha");

    /// <summary>A yield in hectares per hour to "1.23 ha/h".</summary>
    public static IValueConverter HactarPorHoraConverter { get; } = new Texto(" ha/h");

    private static byte[] LerTudo(Stream origem)
    {
        var copia = new MemoryStream();
        if (origem.CanSeek)
            origem.Position = 0;
        origem.CopyTo(copia);
        return copia.ToArray();
    }

    private sealed class Texto(string unidade) : ConversorNumeroTexto("0.00", unidade);
}
