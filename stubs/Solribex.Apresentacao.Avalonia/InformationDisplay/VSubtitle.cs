// Stand-in for the Solribex control library's legend: a grid with the titles on the first row and one row per
// item of VDefaultInfoList (an item that is a list fills one cell per element; a brush shows as a swatch).
using System.Collections;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.InformationDisplay;

public partial class VSubtitle : TemplatedControl
{
    private readonly Grid grade = new();

    public VSubtitle() => Template = new FuncControlTemplate((_, _) => grade);

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VColumnDefinitionsProperty || change.Property == VTitleListProperty || change.Property == VDefaultInfoListProperty)
            Montar();
    }

    private void Montar()
    {
        grade.Children.Clear();
        grade.RowDefinitions.Clear();
        grade.ColumnDefinitions = new ColumnDefinitions();
        foreach (var coluna in VColumnDefinitions ?? new ColumnDefinitions())
            grade.ColumnDefinitions.Add(new ColumnDefinition(coluna.Width));
        var linhas = new List<IEnumerable>();
        if (VTitleList != null)
            linhas.Add(VTitleList);
        foreach (var item in VDefaultInfoList ?? Array.Empty<object>())
            linhas.Add(item is IEnumerable celulas and not string ? celulas : new[] { item });
        for (var linha = 0; linha < linhas.Count; linha++)
        {
            grade.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            var coluna = 0;
            foreach (var valor in linhas[linha])
            {
                Control celula = valor is IBrush cor
                    ? new Rectangle { Fill = cor, Width = 20, Height = 20 }
                    : new TextBlock { Text = valor?.ToString(), Foreground = linha == 0 && VTitleList != null ? Brushes.DeepSkyBlue : Brushes.White, FontSize = 18 };
                celula.Margin = new Thickness(2);
                Grid.SetRow(celula, linha);
                Grid.SetColumn(celula, coluna++);
                grade.Children.Add(celula);
            }
        }
    }
}
