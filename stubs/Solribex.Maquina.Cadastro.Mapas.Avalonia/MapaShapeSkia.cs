// Stand-in for the Solribex map controls (a SkiaSharp renderer with a kd-tree, not rebuilt): a plain Avalonia
// control that draws the polygons, lines and points it is given, scaled to fit and each polygon coloured by its
// dose (green lowest, red highest), with the selected vehicle's position and heading. ZoomIn/ZoomOut/VistaAerea
// zoom and reset the view; a tap reports the polygon under it through ValoresGeometriaClickada (its dose values).
// The 3-D perspective is not rendered: PerspectiveMode only keeps its value.
using System.Collections;
using System.Collections.Specialized;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Media;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Cadastro.Mapas.Avalonia;

/// <summary>What a model can do with a map it was handed.</summary>
public interface IMapa
{
    IEnumerable<InformacaoShapePoligono>? ColecaoDeInformacaoShapePoligono { get; set; }

    void ZoomIn();

    void ZoomOut();

    void VistaAerea();
}

public class MapaShapeSkia : Control, IMapa
{
    private const double PassoZoom = 1.25;
    private static readonly Color CorMenorDose = Color.Parse("#2ECC40"), CorMaiorDose = Color.Parse("#E20613");

    public static readonly StyledProperty<IEnumerable<InformacaoShapePoligono>?> ColecaoDeInformacaoShapePoligonoProperty =
        AvaloniaProperty.Register<MapaShapeSkia, IEnumerable<InformacaoShapePoligono>?>(nameof(ColecaoDeInformacaoShapePoligono));

    public static readonly StyledProperty<IEnumerable<InformacaoShapePoligono>?> ColecaoDeInformacaoShapePoligonoMutableProperty =
        AvaloniaProperty.Register<MapaShapeSkia, IEnumerable<InformacaoShapePoligono>?>(nameof(ColecaoDeInformacaoShapePoligonoMutable));

    public static readonly StyledProperty<IEnumerable<InformacaoShapeLinha>?> ColecaoDeInformacaoShapeLinhaMutableProperty =
        AvaloniaProperty.Register<MapaShapeSkia, IEnumerable<InformacaoShapeLinha>?>(nameof(ColecaoDeInformacaoShapeLinhaMutable));

    public static readonly StyledProperty<IEnumerable<InformacaoShapePonto>?> ColecaoDeInformacaoShapePontoMutableProperty =
        AvaloniaProperty.Register<MapaShapeSkia, IEnumerable<InformacaoShapePonto>?>(nameof(ColecaoDeInformacaoShapePontoMutable));

    /// <summary>The dose values (one per map column) of the polygon last tapped; null if the tap hit none.</summary>
    public static readonly StyledProperty<IList<float>?> ValoresGeometriaClickadaProperty =
        AvaloniaProperty.Register<MapaShapeSkia, IList<float>?>(nameof(ValoresGeometriaClickada), defaultBindingMode: BindingMode.TwoWay);

    public static readonly StyledProperty<bool> SetMostrarGloboClickadoProperty =
        AvaloniaProperty.Register<MapaShapeSkia, bool>(nameof(SetMostrarGloboClickado));

    /// <summary>A counter: each change brings the aerial (fit-all) view back.</summary>
    public static readonly StyledProperty<int> ForceVistaAereaProperty =
        AvaloniaProperty.Register<MapaShapeSkia, int>(nameof(ForceVistaAerea));

    /// <summary>Navigation mode: the view follows the selected vehicle.</summary>
    public static readonly StyledProperty<bool> NavigationModeProperty =
        AvaloniaProperty.Register<MapaShapeSkia, bool>(nameof(NavigationMode));

    public static readonly StyledProperty<bool> PerspectiveModeProperty =
        AvaloniaProperty.Register<MapaShapeSkia, bool>(nameof(PerspectiveMode));

    /// <summary>Heading of the selected vehicle in degrees, 0 = north, clockwise.</summary>
    public static readonly StyledProperty<double> SelectedVehicleGpsHeadingProperty =
        AvaloniaProperty.Register<MapaShapeSkia, double>(nameof(SelectedVehicleGpsHeading));

    /// <summary>Position of the selected vehicle: a PontoGeo, or any object with Longitude/Latitude (or X/Y).</summary>
    public static readonly StyledProperty<object?> SelectedVehiclePosicaoGpsProperty =
        AvaloniaProperty.Register<MapaShapeSkia, object?>(nameof(SelectedVehiclePosicaoGps));

    private readonly Dictionary<AvaloniaProperty, INotifyCollectionChanged> colecoesObservadas = new();
    private double zoom = 1;
    private PontoGeo? pontoClicado;
    protected bool PrimitivasLimpas { get; set; }

    static MapaShapeSkia()
    {
        AffectsRender<MapaShapeSkia>(ColecaoDeInformacaoShapePoligonoProperty, ColecaoDeInformacaoShapePoligonoMutableProperty,
            ColecaoDeInformacaoShapeLinhaMutableProperty, ColecaoDeInformacaoShapePontoMutableProperty, NavigationModeProperty,
            SelectedVehicleGpsHeadingProperty, SelectedVehiclePosicaoGpsProperty, SetMostrarGloboClickadoProperty);
        ClipToBoundsProperty.OverrideDefaultValue<MapaShapeSkia>(true);
    }

    public IEnumerable<InformacaoShapePoligono>? ColecaoDeInformacaoShapePoligono { get => GetValue(ColecaoDeInformacaoShapePoligonoProperty); set => SetValue(ColecaoDeInformacaoShapePoligonoProperty, value); }

    public IEnumerable<InformacaoShapePoligono>? ColecaoDeInformacaoShapePoligonoMutable { get => GetValue(ColecaoDeInformacaoShapePoligonoMutableProperty); set => SetValue(ColecaoDeInformacaoShapePoligonoMutableProperty, value); }

    public IEnumerable<InformacaoShapeLinha>? ColecaoDeInformacaoShapeLinhaMutable { get => GetValue(ColecaoDeInformacaoShapeLinhaMutableProperty); set => SetValue(ColecaoDeInformacaoShapeLinhaMutableProperty, value); }

    public IEnumerable<InformacaoShapePonto>? ColecaoDeInformacaoShapePontoMutable { get => GetValue(ColecaoDeInformacaoShapePontoMutableProperty); set => SetValue(ColecaoDeInformacaoShapePontoMutableProperty, value); }

    public IList<float>? ValoresGeometriaClickada { get => GetValue(ValoresGeometriaClickadaProperty); set => SetValue(ValoresGeometriaClickadaProperty, value); }

    public bool SetMostrarGloboClickado { get => GetValue(SetMostrarGloboClickadoProperty); set => SetValue(SetMostrarGloboClickadoProperty, value); }

    public int ForceVistaAerea { get => GetValue(ForceVistaAereaProperty); set => SetValue(ForceVistaAereaProperty, value); }

    public bool NavigationMode { get => GetValue(NavigationModeProperty); set => SetValue(NavigationModeProperty, value); }

    public bool PerspectiveMode { get => GetValue(PerspectiveModeProperty); set => SetValue(PerspectiveModeProperty, value); }

    public double SelectedVehicleGpsHeading { get => GetValue(SelectedVehicleGpsHeadingProperty); set => SetValue(SelectedVehicleGpsHeadingProperty, value); }

    public object? SelectedVehiclePosicaoGps { get => GetValue(SelectedVehiclePosicaoGpsProperty); set => SetValue(SelectedVehiclePosicaoGpsProperty, value); }

    /// <summary>The polygon last tapped, or null.</summary>
    public InformacaoShapePoligono? PoligonoClicado { get; private set; }

    /// <summary>The current zoom factor; 1 = the aerial view, where everything fits.</summary>
    public double Zoom => zoom;

    /// <summary>Every polygon shown: those of both collections.</summary>
    public IEnumerable<InformacaoShapePoligono> Poligonos =>
        PrimitivasLimpas ? [] : (ColecaoDeInformacaoShapePoligono ?? []).Concat(ColecaoDeInformacaoShapePoligonoMutable ?? []);

    public void ZoomIn() => DefinirZoom(zoom * PassoZoom);

    public void ZoomOut() => DefinirZoom(zoom / PassoZoom);

    public void VistaAerea() => DefinirZoom(1);

    private void DefinirZoom(double valor)
    {
        zoom = Math.Clamp(valor, 1 / 64d, 1024);
        InvalidateVisual();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == ForceVistaAereaProperty)
            VistaAerea();
        if (typeof(IEnumerable).IsAssignableFrom(change.Property.PropertyType) && change.Property.PropertyType != typeof(string))
        {
            if (colecoesObservadas.Remove(change.Property, out var antiga))
                antiga.CollectionChanged -= ColecaoAlterada;
            if (change.NewValue is INotifyCollectionChanged nova)
            {
                nova.CollectionChanged += ColecaoAlterada;
                colecoesObservadas[change.Property] = nova;
            }
            PrimitivasLimpas = false;
            InvalidateVisual();
        }
    }

    private void ColecaoAlterada(object? sender, NotifyCollectionChangedEventArgs e)
    {
        PrimitivasLimpas = false;
        global::Avalonia.Threading.Dispatcher.UIThread.Post(InvalidateVisual);
    }

    protected void PararDeObservarColecoes()
    {
        foreach (var colecao in colecoesObservadas.Values)
            colecao.CollectionChanged -= ColecaoAlterada;
        colecoesObservadas.Clear();
    }

    protected void LimparClique()
    {
        pontoClicado = null;
        PoligonoClicado = null;
    }

    // ---- geometry of the view ----

    private IEnumerable<PontoGeo> TodosOsPontos() =>
        Poligonos.SelectMany(p => p.Aneis.SelectMany(a => a))
            .Concat(PrimitivasLimpas ? [] : (ColecaoDeInformacaoShapeLinhaMutable ?? []).SelectMany(l => l.Pontos))
            .Concat(PrimitivasLimpas ? [] : (ColecaoDeInformacaoShapePontoMutable ?? []).Select(p => p.Ponto))
            .Concat(PosicaoVeiculo() is { } v ? [v] : []);

    /// <summary>Maps world coordinates to the control and back: fit-all bounds, the zoom, and (in navigation mode) the vehicle at the centre.</summary>
    private (Func<PontoGeo, Point> paraTela, Func<Point, PontoGeo> paraMundo)? Transformacao()
    {
        var pontos = TodosOsPontos().ToList();
        if (pontos.Count == 0 || Bounds.Width <= 0 || Bounds.Height <= 0)
            return null;
        double minX = pontos.Min(p => p.X), maxX = pontos.Max(p => p.X), minY = pontos.Min(p => p.Y), maxY = pontos.Max(p => p.Y);
        var largura = Math.Max(maxX - minX, 1e-9);
        var altura = Math.Max(maxY - minY, 1e-9);
        var escala = Math.Min(Bounds.Width / largura, Bounds.Height / altura) * 0.9 * zoom;
        var centro = NavigationMode && PosicaoVeiculo() is { } veiculo ? veiculo : new PontoGeo((minX + maxX) / 2, (minY + maxY) / 2);
        double cx = Bounds.Width / 2, cy = Bounds.Height / 2;
        return (p => new Point(cx + (p.X - centro.X) * escala, cy - (p.Y - centro.Y) * escala),
            t => new PontoGeo(centro.X + (t.X - cx) / escala, centro.Y - (t.Y - cy) / escala));
    }

    protected PontoGeo? PosicaoVeiculo() => SelectedVehiclePosicaoGps switch
    {
        null => null,
        PontoGeo p => p,
        var o => Ler(o, "Longitude", "X") is { } x && Ler(o, "Latitude", "Y") is { } y ? new PontoGeo(x, y) : null,
    };

    private static double? Ler(object objeto, params string[] nomes)
    {
        foreach (var nome in nomes)
            if (objeto.GetType().GetProperty(nome)?.GetValue(objeto) is IConvertible valor)
                return Convert.ToDouble(valor, System.Globalization.CultureInfo.InvariantCulture);
        return null;
    }

    /// <summary>The colour of a dose between the lowest and highest dose shown.</summary>
    public static Color CorDaDose(float? dose, float minima, float maxima)
    {
        if (dose == null)
            return Colors.Gray;
        var t = maxima > minima ? Math.Clamp((dose.Value - minima) / (maxima - minima), 0, 1) : 0;
        byte Mistura(byte a, byte b) => (byte)(a + (b - a) * t);
        return Color.FromRgb(Mistura(CorMenorDose.R, CorMaiorDose.R), Mistura(CorMenorDose.G, CorMaiorDose.G), Mistura(CorMenorDose.B, CorMaiorDose.B));
    }

    public override void Render(DrawingContext contexto)
    {
        base.Render(contexto);
        contexto.FillRectangle(Brushes.Transparent, new Rect(Bounds.Size));
        if (Transformacao() is not { } transformacao)
            return;
        var paraTela = transformacao.paraTela;

        var poligonos = Poligonos.ToList();
        var doses = poligonos.Where(p => p.Dose != null).Select(p => p.Dose!.Value).DefaultIfEmpty(0).ToList();
        var contorno = new Pen(Brushes.Black, 1);
        foreach (var poligono in poligonos)
        {
            var geometria = new StreamGeometry();
            using (var g = geometria.Open())
            {
                g.SetFillRule(FillRule.EvenOdd);
                foreach (var anel in poligono.Aneis.Where(a => a.Length > 1))
                {
                    g.BeginFigure(paraTela(anel[0]), true);
                    foreach (var ponto in anel.Skip(1))
                        g.LineTo(paraTela(ponto));
                    g.EndFigure(true);
                }
            }
            var destaque = ReferenceEquals(poligono, PoligonoClicado) ? new Pen(Brushes.White, 3) : contorno;
            contexto.DrawGeometry(new SolidColorBrush(CorDaDose(poligono.Dose, doses.Min(), doses.Max())), destaque, geometria);
        }

        foreach (var linha in PrimitivasLimpas ? [] : ColecaoDeInformacaoShapeLinhaMutable ?? [])
        {
            var caneta = new Pen(new SolidColorBrush(linha.Cor != null && Color.TryParse(linha.Cor, out var cor) ? cor : Colors.DeepSkyBlue), 2);
            for (var i = 1; i < linha.Pontos.Length; i++)
                contexto.DrawLine(caneta, paraTela(linha.Pontos[i - 1]), paraTela(linha.Pontos[i]));
        }

        foreach (var ponto in PrimitivasLimpas ? [] : ColecaoDeInformacaoShapePontoMutable ?? [])
            contexto.DrawEllipse(Brushes.Yellow, null, paraTela(ponto.Ponto), 4, 4);

        if (PosicaoVeiculo() is { } veiculo)
            DesenharVeiculo(contexto, paraTela(veiculo));

        if (SetMostrarGloboClickado && pontoClicado is { } clicado)
            contexto.DrawEllipse(Brushes.White, new Pen(Brushes.Black, 2), paraTela(clicado), 7, 7);
    }

    private void DesenharVeiculo(DrawingContext contexto, Point centro)
    {
        var angulo = SelectedVehicleGpsHeading * Math.PI / 180;
        Point Girar(double x, double y) => new(centro.X + x * Math.Cos(angulo) - y * Math.Sin(angulo), centro.Y + x * Math.Sin(angulo) + y * Math.Cos(angulo));
        var seta = new StreamGeometry();
        using (var g = seta.Open())
        {
            g.BeginFigure(Girar(0, -14), true);
            g.LineTo(Girar(9, 10));
            g.LineTo(Girar(-9, 10));
            g.EndFigure(true);
        }
        contexto.DrawGeometry(Brushes.DeepSkyBlue, new Pen(Brushes.White, 2), seta);
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (Transformacao() is not { } transformacao)
            return;
        var ponto = transformacao.paraMundo(e.GetPosition(this));
        pontoClicado = ponto;
        PoligonoClicado = Poligonos.LastOrDefault(p => p.Contem(ponto));
        SetCurrentValue(ValoresGeometriaClickadaProperty, PoligonoClicado?.Valores);
        InvalidateVisual();
    }
}
