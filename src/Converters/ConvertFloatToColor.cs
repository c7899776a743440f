using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Globalization;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Converters
{
    public class ConvertFloatToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not float customValue)
            {
                // Se o parâmetro informado não é do tipo float, retorne a cor vermelha
                return Brush.Parse("#FF575D");
            }
            else if (customValue >= -5 && customValue <= 5)
            {
                // Se o valor informado for entre -5 e 5, retorne a cor verde
                return Brush.Parse("#75CE27");
            }
            else if (customValue >= -10 && customValue <= 10)
            {
                // Se o valor informado for entre -10 e 10 (mas não estiver dentro do intervalo anterior), retorne a cor amarela
                return Brush.Parse("#ffc140");
            }
            else
            {
                // Caso contrário, retorne a cor vermelha
                return Brush.Parse("#FF575D");
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Conversão inversa não é suportada
            throw new NotSupportedException();
        }
    }
}
