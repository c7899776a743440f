/*
 * Turns a bound list into rows of legend cells. Each element becomes a row: a nested list that is
 * not a string gives that row's cells, and any other value gives a row with one cell. Every cell
 * passes through Celula, and converting back is not supported.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Collections;
using System.Globalization;
using System.Linq;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Converters
{
    /// <summary>
    /// Monta as linhas da legenda: cada item da lista de informações vira uma linha, as cores viram amostras
    /// (pincéis) e os números são escritos com até duas casas.
    /// </summary>
    public class DefaultSubtitleConverterFertil : IValueConverter
    {
        public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            // A string is also enumerable, so it is rejected here along with anything that is not
            // a list; both give null.
            if (value is not IEnumerable itens || value is string)
                return null;

            // Example: ["Ideal", ["#FF0000", 1.234]] gives two rows: ["Ideal"] and [a red brush,
            // "1.23"].
            return itens.Cast<object?>()
                .Select(item => item is IEnumerable celulas && item is not string
                    ? celulas.Cast<object?>().Select(Celula).ToList()
                    : new[] { Celula(item) }.ToList())
                .ToList();
        }

        private static object? Celula(object? valor)
        {
            // Strings become brushes only when they start with '#' and parse as a colour. Other
            // strings and integers pass through unchanged. Floating values use the invariant
            // culture and at most two decimals, so 2.5 gives "2.5" and 3.0 gives "3".
            return valor switch
            {
                Color cor => new SolidColorBrush(cor),
                System.Drawing.Color cor => new SolidColorBrush(Color.FromArgb(cor.A, cor.R, cor.G, cor.B)),
                string texto when texto.StartsWith('#') && Color.TryParse(texto, out var cor) => new SolidColorBrush(cor),
                float or double or decimal => System.Convert.ToDouble(valor, CultureInfo.InvariantCulture).ToString("0.##", CultureInfo.InvariantCulture),
                _ => valor
            };
        }

        public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
