// Stand-in for the light 3-D map component: the plain 2-D map of MapaShapeSkia (no 3-D rendering), which hands
// itself to the model through IMapa (bound OneWayToSource) so the model can give it shapes and move the view.
using Avalonia;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;

namespace Solribex.Apresentacao.Mapa3DLight.Avalonia;

public class Mapa3DLightComponent : MapaShapeSkia
{
    public static readonly StyledProperty<IMapa?> IMapaProperty =
        AvaloniaProperty.Register<Mapa3DLightComponent, IMapa?>(nameof(IMapa));

    public Mapa3DLightComponent() => IMapa = this;

    public IMapa? IMapa { get => GetValue(IMapaProperty); set => SetValue(IMapaProperty, value); }
}
