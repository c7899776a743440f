/*
 * Picks a text brush for Avalonia bindings from a progress value. The brush is black above 55 and
 * white otherwise. The conversion is one-way.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;

public class TextForegroundConverter : IValueConverter
{
    public static readonly TextForegroundConverter Instance = new TextForegroundConverter();

    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // Exactly 55 stays White, while 55.1 gives Black.
        if (value is double progress)
            return progress > 55 ? Brushes.Black : Brushes.White;
        return Brushes.White;
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new System.NotSupportedException();
    }
}
