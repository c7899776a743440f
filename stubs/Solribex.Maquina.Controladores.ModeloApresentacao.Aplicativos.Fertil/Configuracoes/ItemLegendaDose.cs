// Stand-in for a line of the dose map's legend: a dose's colour, the dose, the area it covers and its share.
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public record ItemLegendaDose(IBrush Cor, float Dose, double Area, double Percentual);
