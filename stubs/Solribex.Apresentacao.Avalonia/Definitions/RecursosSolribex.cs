// Stand-in for the Solribex control library's shared resources, which the screens name without defining:
// "MonitorTheme" (a Label showing its VIcon beside its content) and "nameSolribex" (the logo of the header).
// Every screen's base adds them to the application once (see Preview/UserControl.cs).
using Avalonia;
using Avalonia.Controls;
using Path = Avalonia.Controls.Shapes.Path;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.MarkupExtensions;

namespace Solribex.Apresentacao.Avalonia.Definitions;

public sealed class RecursosSolribex : ResourceDictionary
{
    public RecursosSolribex()
    {
        this["nameSolribex"] = Geometry.Parse("M0,0 L40,0 L40,8 L8,8 L8,16 L40,16 L40,40 L0,40 L0,32 L32,32 L32,24 L0,24 Z");
        this["MonitorTheme"] = new ControlTheme(typeof(Label))
        {
            Setters =
            {
                new Setter(TemplatedControl.TemplateProperty, new FuncControlTemplate<Label>((rotulo, _) =>
                {
                    var icone = new Path
                    {
                        Stretch = Stretch.Uniform,
                        VerticalAlignment = VerticalAlignment.Center,
                        [!Shape.FillProperty] = rotulo[!TemplatedControl.ForegroundProperty],
                        [!Path.DataProperty] = rotulo[!VIcon.IconProperty],
                        [!Layoutable.WidthProperty] = rotulo[!VIcon.WidthProperty],
                        [!Layoutable.HeightProperty] = rotulo[!VIcon.HeightProperty],
                        [!Layoutable.MarginProperty] = rotulo[!VIcon.MarginProperty],
                    };
                    DockPanel.SetDock(icone, rotulo.GetValue(VIcon.PositionProperty) switch
                    {
                        VIconPosition.Top => Dock.Top,
                        VIconPosition.Right => Dock.Right,
                        VIconPosition.Bottom => Dock.Bottom,
                        _ => Dock.Left,
                    });
                    var conteudo = new ContentPresenter
                    {
                        Name = "PART_ContentPresenter",
                        VerticalAlignment = VerticalAlignment.Center,
                        [!ContentPresenter.ContentProperty] = rotulo[!ContentControl.ContentProperty],
                        [!ContentPresenter.ContentTemplateProperty] = rotulo[!ContentControl.ContentTemplateProperty],
                    };
                    return new DockPanel { Children = { icone, conteudo } };
                })),
            },
        };
    }

    /// <summary>Adds these resources to the running application, once.</summary>
    public static void Garantir()
    {
        var app = Application.Current;
        if (app != null && !app.Resources.MergedDictionaries.OfType<RecursosSolribex>().Any())
            app.Resources.MergedDictionaries.Add(new RecursosSolribex());
    }
}
