// Stand-in for the machine map control: the plain map of MapaShapeSkia plus what a machine screen hands it -
// devices, implements and vehicles (kept for the screens that bind them), the kd-tree tuning values (kept, no
// kd-tree is built) - and the clean-up calls.
using System.Collections;
using Avalonia;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia;

public class MapaShapeMaquinaUISkia : MapaShapeSkia, IDisposable
{
    public static readonly StyledProperty<IEnumerable?> DispositivosTrabalhandoPorAplicacaoProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(DispositivosTrabalhandoPorAplicacao));

    public static readonly StyledProperty<IEnumerable?> ImplementsProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(Implements));

    public static readonly StyledProperty<object?> SelectedVehicleProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, object?>(nameof(SelectedVehicle));

    public static readonly StyledProperty<IEnumerable?> VeiculosProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, IEnumerable?>(nameof(Veiculos));

    public static readonly StyledProperty<bool> SetUpdateSelectedVehicleFloorLinesProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(SetUpdateSelectedVehicleFloorLines));

    public IEnumerable? DispositivosTrabalhandoPorAplicacao { get => GetValue(DispositivosTrabalhandoPorAplicacaoProperty); set => SetValue(DispositivosTrabalhandoPorAplicacaoProperty, value); }

    public IEnumerable? Implements { get => GetValue(ImplementsProperty); set => SetValue(ImplementsProperty, value); }

    public object? SelectedVehicle { get => GetValue(SelectedVehicleProperty); set => SetValue(SelectedVehicleProperty, value); }

    public IEnumerable? Veiculos { get => GetValue(VeiculosProperty); set => SetValue(VeiculosProperty, value); }

    public bool SetUpdateSelectedVehicleFloorLines { get => GetValue(SetUpdateSelectedVehicleFloorLinesProperty); set => SetValue(SetUpdateSelectedVehicleFloorLinesProperty, value); }

    /// <summary>Redraw when what is drawn changes (the renderer's option; this control always does).</summary>
    public static readonly StyledProperty<bool> InvalidateDrawBooleanProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(InvalidateDrawBoolean), true);

    public bool InvalidateDrawBoolean { get => GetValue(InvalidateDrawBooleanProperty); set => SetValue(InvalidateDrawBooleanProperty, value); }

    public static readonly StyledProperty<int> QuantidadeMaximaGeometriasKdTreeProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, int>(nameof(QuantidadeMaximaGeometriasKdTree), 1000);

    public int QuantidadeMaximaGeometriasKdTree { get => GetValue(QuantidadeMaximaGeometriasKdTreeProperty); set => SetValue(QuantidadeMaximaGeometriasKdTreeProperty, value); }

    public static readonly StyledProperty<int> DistanciaMaximaKdTreeEmMetrosProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, int>(nameof(DistanciaMaximaKdTreeEmMetros), 500);

    public int DistanciaMaximaKdTreeEmMetros { get => GetValue(DistanciaMaximaKdTreeEmMetrosProperty); set => SetValue(DistanciaMaximaKdTreeEmMetrosProperty, value); }

    public static readonly StyledProperty<int> DistanciaUpdateKdTreeEmMetrosProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, int>(nameof(DistanciaUpdateKdTreeEmMetros), 30);

    public int DistanciaUpdateKdTreeEmMetros { get => GetValue(DistanciaUpdateKdTreeEmMetrosProperty); set => SetValue(DistanciaUpdateKdTreeEmMetrosProperty, value); }

    public static readonly StyledProperty<bool> UpdateSelectedVehicleStatusProperty =
        AvaloniaProperty.Register<MapaShapeMaquinaUISkia, bool>(nameof(UpdateSelectedVehicleStatus), false);

    public bool UpdateSelectedVehicleStatus { get => GetValue(UpdateSelectedVehicleStatusProperty); set => SetValue(UpdateSelectedVehicleStatusProperty, value); }

    public bool Descartado { get; private set; }

    /// <summary>Removes everything drawn (shapes, vehicle marks, the tapped polygon) until new shapes arrive.</summary>
    public void ClearAllPrimitivesAndVehicles()
    {
        PrimitivasLimpas = true;
        LimparClique();
        SetCurrentValue(ValoresGeometriaClickadaProperty, null);
        InvalidateVisual();
    }

    public void Dispose()
    {
        if (Descartado)
            return;
        Descartado = true;
        PararDeObservarColecoes();
        ClearAllPrimitivesAndVehicles();
    }
}
