// Stand-in for the Solribex control library: the plain visual shared by its buttons - a border holding an
// image, an icon and a text - whose brushes, sizes and texts each button sets from its own V* properties.
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

internal sealed class VisualBotao
{
    public readonly Border Borda = new();
    public readonly Image Imagem = new() { Stretch = Stretch.Uniform, IsVisible = false };
    public readonly Path Icone = new() { Stretch = Stretch.Uniform, IsVisible = false };
    public readonly TextBlock Texto = new() { TextWrapping = TextWrapping.Wrap, TextAlignment = TextAlignment.Center };

    public VisualBotao()
    {
        var grade = new Grid();
        grade.Children.Add(Imagem);
        grade.Children.Add(Icone);
        grade.Children.Add(Texto);
        Borda.Child = grade;
    }

    /// <summary>The control template: the same border every time it is applied.</summary>
    public IControlTemplate Modelo => new FuncControlTemplate((_, _) => Borda);

    public void Fundo(IBrush? fundo, IBrush? borda, Thickness espessura, CornerRadius canto, Thickness preenchimento)
    {
        Borda.Background = fundo ?? Brushes.Transparent;
        Borda.BorderBrush = borda;
        Borda.BorderThickness = espessura;
        Borda.CornerRadius = canto;
        Borda.Padding = preenchimento;
    }

    public void DefinirTexto(string? texto, IBrush? cor, double tamanho, FontWeight peso, Thickness margem,
        HorizontalAlignment horizontal, VerticalAlignment vertical)
    {
        Texto.Text = texto;
        Texto.IsVisible = !string.IsNullOrEmpty(texto);
        Texto.Foreground = cor;
        Texto.FontSize = tamanho;
        Texto.FontWeight = peso;
        Texto.Margin = margem;
        Texto.HorizontalAlignment = horizontal;
        Texto.VerticalAlignment = vertical;
    }

    public void DefinirIcone(Geometry? icone, IBrush? cor, double largura, double altura, Thickness margem,
        HorizontalAlignment horizontal, VerticalAlignment vertical)
    {
        Icone.Data = icone;
        Icone.IsVisible = icone != null;
        Icone.Fill = cor;
        Icone.Width = largura;
        Icone.Height = altura;
        Icone.Margin = margem;
        Icone.HorizontalAlignment = horizontal;
        Icone.VerticalAlignment = vertical;
    }

    public void DefinirImagem(IImage? imagem, double largura, double altura, Thickness margem,
        HorizontalAlignment horizontal, VerticalAlignment vertical)
    {
        Imagem.Source = imagem;
        Imagem.IsVisible = imagem != null;
        Imagem.Width = largura;
        Imagem.Height = altura;
        Imagem.Margin = margem;
        Imagem.HorizontalAlignment = horizontal;
        Imagem.VerticalAlignment = vertical;
    }
}
