/*
 * Static Avalonia value converters that turn nullable measurements, durations and colors into
 * numbers, strings and brushes for display in bindings. Each property holds one FuncValueConverter
 * created once with the class, so every binding shares that instance. A null input yields a fixed
 * fallback (zero, "0", "00h:00m" or a transparent brush) instead of null.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;
using Avalonia.Data.Core;
using Avalonia.Data;
using Avalonia.Media;
using System.Drawing;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets
{
    public static class ConvertersGuia
    {
        #region Extenções

        /// <summary>
        /// Reads the quantity's own Value from the nullable and rounds it to two decimals, so
        /// 12.3456 ha gives 12.35. A null gives 0 rather than null.
        /// </summary>
        public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } = new FuncValueConverter<Hectare?, float?>(num =>
        {
            if (num != null)
            {
                return MathF.Round(num.Value.Value, 2);
            }
            return 0f;
        });

        public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } = new FuncValueConverter<Kilometre?, float?>(num =>
        {
            if (num != null)
            {
                return MathF.Round(num.Value.Value, 2);
            }
            return 0f;
        });


        public static FuncValueConverter<KilometrePerHour?, string> KilometerPerHourToFloatConverter { get; } = new FuncValueConverter<KilometrePerHour?, string>(num =>
        {
            if (num != null)
            {
                // The invariant culture keeps the decimal separator a dot whatever the UI culture
                // is, and the number is not rounded.
                return num.Value.Value.ToString(CultureInfo.InvariantCulture);
            }
            return "0";
        });

        public static FuncValueConverter<Second?, string> SecondToHourToStringConverter { get; } = new FuncValueConverter<Second?, string>(num =>
        {
            if (num != null)
            {
                var segundos = num.Value.Value;

                // Truncates to whole hours and minutes and drops the leftover seconds: 3725 s
                // gives 1 h, remainder 125, then 2 min, shown as "01h:02m". Values under ten get a
                // leading zero, and hours of 100 or more print every digit.
                int hours = (int)(segundos / 3600);

                segundos = segundos % 3600;

                int minutes = (int)(segundos / 60);

                var stringTotal = hours < 10 ? $"0{hours}" : $"{hours}";
                stringTotal += "h:";
                stringTotal += minutes < 10 ? $"0{minutes}" : $"{minutes}";
                stringTotal += "m";

                return stringTotal;
            }
            return "00h:00m";
        });

        public static FuncValueConverter<System.Drawing.Color?, IBrush> ColorToIbrushConverter { get; } = new FuncValueConverter<System.Drawing.Color?, IBrush>(num =>
        {
            if (num != null)
            {
                return new SolidColorBrush(Avalonia.Media.Color.FromArgb(num.Value.A, num.Value.R, num.Value.G, num.Value.B));
            }
            return Avalonia.Media.Brushes.Transparent;
        });

        /// <summary>
        /// Multiplies metres by 100 and rounds to one decimal, so 1.234 m becomes 123.4 cm.
        /// </summary>
        public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } = new FuncValueConverter<float, float?>(num =>
        {
            return MathF.Round(num * 100, 1);;
        });

        #endregion
    }
}
