using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Globalization;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Converter
{
    /// <summary>
    /// Converte uma cor (Avalonia, System.Drawing, "#RRGGBB" ou ARGB numérico) no pincel que a pinta, e o pincel de volta na cor.
    /// </summary>
    public class ConverterColorToBrush : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return value switch
            {
                Color cor => new SolidColorBrush(cor),
                System.Drawing.Color cor => new SolidColorBrush(Color.FromArgb(cor.A, cor.R, cor.G, cor.B)),
                uint argb => new SolidColorBrush(argb),
                string texto when Color.TryParse(texto, out var cor) => new SolidColorBrush(cor),
                _ => Brushes.Transparent
            };
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return value is ISolidColorBrush pincel ? pincel.Color : null;
        }
    }
}
