/*
 * Turns a bound progress value into a foreground brush for Avalonia. The brush is black once
 * progress exceeds 46, and white otherwise. ConvertBack always throws, so only one-way bindings
 * work.
 */
using System;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public class TextForegroundCoverter : IValueConverter
    {
        public static readonly TextForegroundCoverter Instance = new TextForegroundCoverter();

        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed double matches here, so an int 80 or a null falls through to White. For
            // doubles, 46 gives White and 46.5 gives Black.
            if (value is double progress)
                return progress > 46 ? Brushes.Black : Brushes.White;
            return Brushes.White;
        }

        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
