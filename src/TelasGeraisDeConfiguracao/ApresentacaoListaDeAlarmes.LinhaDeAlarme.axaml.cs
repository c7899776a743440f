/*
 * Builds in code the visual for one alarm row: a fixed-size row with a gradient bottom border,
 * holding a horizontal stack of columns bound by name to the row's DataContext properties
 * Descricao, Data, Hora, Prioridade and Quantidade. CriarLinhaDeAlarme assembles the row and
 * delegates the plain text columns to CriarRotulo. The priority column is a rounded badge whose
 * text, foreground and background all come from the same Prioridade value.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao;

public partial class ApresentacaoListaDeAlarmes : UserControl<ModeloApresentacaoListaDeAlarmes, Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados.IdentidadeTrabalho, Void>
{
    private static Control CriarLinhaDeAlarme(object item, INameScope nomes)
    {
        // The gradient runs horizontally from right to left; the ARGB stops make both ends fully
        // transparent and the midpoint opaque, so the divider fades out toward the row edges.
        var gradienteDaBorda = new LinearGradientBrush
        {
            StartPoint = new RelativePoint(1, 0, RelativeUnit.Relative),
            EndPoint = new RelativePoint(0, 0, RelativeUnit.Relative)
        };
        gradienteDaBorda.GradientStops.Add(new GradientStop { Offset = 0, Color = Color.FromUInt32(0x00FFFFFF) });
        gradienteDaBorda.GradientStops.Add(new GradientStop { Offset = 0.5, Color = Color.FromUInt32(0xFF43B6DB) });
        gradienteDaBorda.GradientStops.Add(new GradientStop { Offset = 1, Color = Color.FromUInt32(0x00FFFFFF) });

        // Only the bottom edge is 2 units thick, so the gradient shows as a separator line under
        // each row.
        var linha = new Border
        {
            Width = 1184,
            Height = 82,
            BorderThickness = new Thickness(0, 0, 0, 2),
            BorderBrush = gradienteDaBorda
        };

        var colunas = new StackPanel
        {
            Orientation = Orientation.Horizontal
        };
        linha.Child = colunas;

        var rotuloDescricao = CriarRotulo(335.25, "Descricao", 28);
        // The description may span several lines within its 335.25 width.
        TextBlock.SetTextWrapping(rotuloDescricao, TextWrapping.WrapWithOverflow);
        colunas.Children.Add(rotuloDescricao);
        colunas.Children.Add(CriarRotulo(275.25, "Data", 28));
        colunas.Children.Add(CriarRotulo(275.25, "Hora", 28));

        var textoPrioridade = new TextBlock
        {
            Name = "TextoPrioridade",
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = 24,
            FontWeight = FontWeight.Medium,
            Opacity = 1
        };
        // The null-conditional call skips registration when no name scope is supplied.
        nomes?.Register("TextoPrioridade", textoPrioridade);
        // The converter turns the Prioridade value into a text brush, while the next binding shows
        // that same value as the text.
        textoPrioridade[!TextBlock.ForegroundProperty] = new Binding("Prioridade")
        {
            Converter = ConvertersFertil.PrioridadeToForegroundConverter
        };
        textoPrioridade[!TextBlock.TextProperty] = new Binding("Prioridade");

        // The badge is centered and not stretched, so its width follows the priority text plus
        // padding.
        var etiquetaPrioridade = new Border
        {
            Padding = new Thickness(16.5, 7, 16.5, 7),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            CornerRadius = new CornerRadius(6),
            Child = textoPrioridade
        };
        etiquetaPrioridade[!Border.BackgroundProperty] = new Binding("Prioridade")
        {
            Converter = ConvertersFertil.PrioridadeToBackgroundConverter
        };

        // The fixed-width wrapper keeps the column width constant however wide the badge is.
        colunas.Children.Add(new Border
        {
            Width = 295.25,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Stretch,
            Child = etiquetaPrioridade
        });

        // Quantity uses size 32, larger than the other text columns.
        colunas.Children.Add(CriarRotulo(295.25, "Quantidade", 32));

        return linha;
    }

    /// <summary>
    /// Returns a centered, white, medium-weight label of the given width whose Content binds to the
    /// property named by caminho on the DataContext.
    /// </summary>
    private static Label CriarRotulo(double largura, string caminho, double tamanhoDaFonte)
    {
        var rotulo = new Label
        {
            Width = largura,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalContentAlignment = HorizontalAlignment.Center,
            VerticalContentAlignment = VerticalAlignment.Center,
            FontSize = tamanhoDaFonte,
            FontWeight = FontWeight.Medium,
            Foreground = Brushes.White
        };
        rotulo[!ContentControl.ContentProperty] = new Binding(caminho);
        return rotulo;
    }
}
