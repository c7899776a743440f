using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

/// <summary>The application's shared templates, merged into the screens that use them.</summary>
public partial class AppResources : ResourceDictionary
{
    public AppResources()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
