/*
 * Static Avalonia value converters that bindings use to turn cut-status flags, priority names,
 * nullable measurement values and colors into brushes, booleans and display text. Each property
 * holds one FuncValueConverter built once when the class initializes, so every binding shares that
 * instance and no state carries between calls. Hex colors go through FertilExtensions.HexToColor
 * to a System.Drawing color, whose channels are then copied into an Avalonia Color for a brush
 * with opacity 1. Null inputs fall back to gray, transparent, zero or zero-formatted text instead
 * of throwing.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
using Solribex.Mathematics.Model.Dimensions;
using DrawingColor = System.Drawing.Color;
using Hectare = Solribex.Mathematics.Model.Dimensions.Area.Hectare;
using Kilometre = Solribex.Mathematics.Model.Dimensions.Length.Kilometre;
using KilometrePerHour = Solribex.Mathematics.Model.Dimensions.Speed.KilometrePerHour;
using Second = Solribex.Mathematics.Model.Dimensions.Time.Second;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public static class ConvertersFertil
{
    /// <summary>
    /// A null status shows gray, true shows the green hex color and false the cyan one; the Off
    /// converter below maps the same three states to gray, red and the yellow-named color.
    /// </summary>
    public static FuncValueConverter<bool?, IBrush?> BooleanToCorteStatusOnColorConverter { get; } =
    new FuncValueConverter<bool?, IBrush?>(corte =>
    {
        if (!corte.HasValue)
            return Brushes.Gray;

        if (corte.Value is true)
        {
            DrawingColor semaforoVerde = FertilExtensions.HexToColor("#76FD9E");

            // The drawing color's alpha and RGB channels are copied one by one into an Avalonia
            // Color; the second argument sets the brush opacity to 1.
            var semaforoColor = new SolidColorBrush(Color.FromArgb(semaforoVerde.A, semaforoVerde.R, semaforoVerde.G, semaforoVerde.B), 1);

            return semaforoColor;
        }

        DrawingColor semaforoCiano = FertilExtensions.HexToColor("#5DE4FF");

        var semaforoColorCiano = new SolidColorBrush(Color.FromArgb(semaforoCiano.A, semaforoCiano.R, semaforoCiano.G, semaforoCiano.B), 1);

        return semaforoColorCiano;
    });
    
    public static FuncValueConverter<bool?, IBrush?> BooleanToCorteStatusOffColorConverter { get; } =
        new FuncValueConverter<bool?, IBrush?>(corte =>
        {
            if (!corte.HasValue)
                return Brushes.Gray;

            if (corte.Value is true)
            {
                DrawingColor vermelho = FertilExtensions.HexToColor("#E20613");

                var semaforoColor = new SolidColorBrush(Color.FromArgb(vermelho.A, vermelho.R, vermelho.G, vermelho.B), 1);

                return semaforoColor;
            }

            DrawingColor semaforoAmarelo = FertilExtensions.HexToColor("FCBB64");

            var semaforoAmareloColor = new SolidColorBrush(Color.FromArgb(semaforoAmarelo.A, semaforoAmarelo.R, semaforoAmarelo.G, semaforoAmarelo.B), 1);

            return semaforoAmareloColor;
        });
    
    /// <summary>
    /// Returns true when any value is bound, whatever the name says; the Invert variant below
    /// returns the opposite, so the pair can drive two mutually exclusive visibilities.
    /// </summary>
    public static FuncValueConverter<object?, bool?> ObjectIsNullConverter { get; } =
        new FuncValueConverter<object?, bool?>(corte => corte is not null);

    public static FuncValueConverter<object?, bool?> ObjectIsNullConverterInvert { get; } =
        new FuncValueConverter<object?, bool?>(corte => corte is null);
    
    /// <summary>
    /// Names are matched by exact string equality against the StringsFertil texts, so any other
    /// name, like null, falls through to transparent.
    /// </summary>
    public static FuncValueConverter<string, IBrush?> PrioridadeToBackgroundConverter { get; } =
        new FuncValueConverter<string, IBrush?>(name =>
        {
            if (name == null)
                return Brushes.Transparent;

            // High priority uses an inline RGB of 226, 6, 19 with full alpha rather than a hex
            // lookup.
            if(name == StringsFertil.AltaPrioridade)
                return new SolidColorBrush(Color.FromArgb(byte.MaxValue, 226, 6, 19), 1);

            if(name == StringsFertil.MediaPrioridade)
            {
                var amarelo = FertilExtensions.HexToColor("#FFC140");
                return new SolidColorBrush(Color.FromArgb(amarelo.A, amarelo.R, amarelo.G, amarelo.B), 1);
            }

            if(name == StringsFertil.BaixaPrioridade)
            {
                var verde = FertilExtensions.HexToColor("#76FD9E");
                return new SolidColorBrush(Color.FromArgb(verde.A, verde.R, verde.G, verde.B), 1);
            }

            return Brushes.Transparent;
        });

    /// <summary>
    /// Only the high-priority text from PrioridadesAlarmes gets white; every other non-null name,
    /// including unknown ones, gets black.
    /// </summary>
    public static FuncValueConverter<string, IBrush?> PrioridadeToForegroundConverter { get; } =
        new FuncValueConverter<string, IBrush?>(name =>
        {
            if (name == null)
                return Brushes.Transparent;

            if (name == PrioridadesAlarmes.AltaPrioridade)
                return Brushes.White;

            return Brushes.Black;
        });

    /// <summary>
    /// Rounded to one decimal and printed with invariant culture so the separator is always a dot,
    /// e.g. 12.34 gives "12.3%"; a whole result prints without decimals, so 12 gives "12%".
    /// </summary>
    public static FuncValueConverter<Percent?, string> PercentToStringConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            return $"{float.Round((float)num.Value.Value, 1).ToString(CultureInfo.InvariantCulture)}%";
        }

        return "0.0%";
    });

    /// <summary>
    /// Rounds to two decimals, e.g. 3.14159 ha gives 3.14; null becomes 0 so the control shows zero
    /// rather than empty.
    /// </summary>
    public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            return float.Round((float)num.Value.Value, 2);
        }

        return 0;
    });

    public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            return float.Round((float)num.Value.Value, 2);
        }

        return 0;
    });

    /// <summary>
    /// Unlike its neighbours, the speed is printed unrounded with invariant culture, and null gives
    /// the text "0".
    /// </summary>
    public static FuncValueConverter<KilometrePerHour?, string> KilometerPerHourToFloatConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            return num.Value.Value.ToString(CultureInfo.InvariantCulture);
        }

        return "0";
    });

    public static FuncValueConverter<Second?, string> SecondToHourToStringConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            float segundos = num.Value.Value;

            // The cast applies before the division, so fractions are dropped; e.g. 3725 s gives
            // hour 1, the remainder 125 gives minute 2, and the text "01h:02m", with leftover
            // seconds discarded.
            var hour = (int)segundos / 3600;

            segundos %= 3600;

            var minute = (int)segundos / 60;

            // Values under 10 get a leading zero; hours of 100 or more print all their digits.
            var hourPrefix = hour < 10 ? $"0{hour}" : $"{hour}";
            var minutePrefix = minute < 10 ? $"0{minute}" : $"{minute}";
            
            return $"{hourPrefix}h:{minutePrefix}m";
        }

        return $"00h:00m";
    });

    /// <summary>
    /// Null draws nothing, returning a transparent brush instead of null.
    /// </summary>
    public static FuncValueConverter<DrawingColor?, IBrush> ColorToIbrushConverter { get; } = new(num =>
    {
        if (num is not null)
        {
            return new SolidColorBrush(Color.FromArgb(num.Value.A, num.Value.R, num.Value.G, num.Value.B), 1);
        }

        return Brushes.Transparent;
    });

    /// <summary>
    /// Metres are multiplied by 100 and rounded to one decimal, e.g. 0.8567 m gives 85.7 cm.
    /// </summary>
    public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } = new(num => float.Round(num * 100, 1));
}
