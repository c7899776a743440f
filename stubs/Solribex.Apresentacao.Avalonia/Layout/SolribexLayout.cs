// Stand-in for the Solribex control library's page layout: its title on top, its footer at the bottom and its
// content in between.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Layout;

public partial class SolribexLayout : ContentControl
{
    public SolribexLayout() =>
        Template = new FuncControlTemplate<SolribexLayout>((l, _) =>
        {
            var titulo = new TextBlock { FontSize = 32, FontWeight = FontWeight.SemiBold, Foreground = Brushes.White, Margin = new Thickness(24, 16) };
            titulo[!TextBlock.TextProperty] = l[!TitleProperty];
            var rodape = new ContentPresenter { [!ContentPresenter.ContentProperty] = l[!FooterContentProperty] };
            var conteudo = new ContentPresenter { Name = "PART_ContentPresenter", [!ContentPresenter.ContentProperty] = l[!ContentProperty] };
            DockPanel.SetDock(titulo, Dock.Top);
            DockPanel.SetDock(rodape, Dock.Bottom);
            return new DockPanel { Background = l.Background, Children = { titulo, rodape, conteudo } };
        });
}
