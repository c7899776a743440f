// Stand-in for the Solribex charts library's speedometer: a dial drawn from MinAngle to MaxAngle (degrees, as on
// screen: 0 points right and angles grow clockwise) for values 0..MaxValor, with ticks every Scale, the MinLimit..MaxLimit band marked,
// and a needle and the number at Valor.
using System.Globalization;
using Avalonia;
using Avalonia.Controls.Primitives;
using Avalonia.Media;

namespace Solribex.Apresentacao.Graficos.Avalonia;

public class TachometerUI : TemplatedControl
{
    public static readonly StyledProperty<double> ValorProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(Valor));
    public static readonly StyledProperty<double> MaxValorProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MaxValor), 50);
    public static readonly StyledProperty<double> ScaleProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(Scale), 5);
    public static readonly StyledProperty<double> MinAngleProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MinAngle), 135);
    public static readonly StyledProperty<double> MaxAngleProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MaxAngle), 405);
    public static readonly StyledProperty<double> MinLimitProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MinLimit));
    public static readonly StyledProperty<double> MaxLimitProperty = AvaloniaProperty.Register<TachometerUI, double>(nameof(MaxLimit));

    static TachometerUI() => AffectsRender<TachometerUI>(ValorProperty, MaxValorProperty, ScaleProperty, MinAngleProperty, MaxAngleProperty,
        MinLimitProperty, MaxLimitProperty, BackgroundProperty);

    public double Valor { get => GetValue(ValorProperty); set => SetValue(ValorProperty, value); }
    public double MaxValor { get => GetValue(MaxValorProperty); set => SetValue(MaxValorProperty, value); }
    public double Scale { get => GetValue(ScaleProperty); set => SetValue(ScaleProperty, value); }
    public double MinAngle { get => GetValue(MinAngleProperty); set => SetValue(MinAngleProperty, value); }
    public double MaxAngle { get => GetValue(MaxAngleProperty); set => SetValue(MaxAngleProperty, value); }
    public double MinLimit { get => GetValue(MinLimitProperty); set => SetValue(MinLimitProperty, value); }
    public double MaxLimit { get => GetValue(MaxLimitProperty); set => SetValue(MaxLimitProperty, value); }

    /// <summary>The angle (degrees) of a value on the dial; values beyond 0..MaxValor stop at its ends.</summary>
    public double Angulo(double valor) =>
        MinAngle + (MaxAngle - MinAngle) * (MaxValor > 0 ? Math.Clamp(valor / MaxValor, 0, 1) : 0);

    protected override Size MeasureOverride(Size availableSize) => new(double.IsNaN(Width) ? 200 : Width, double.IsNaN(Height) ? 200 : Height);

    public override void Render(DrawingContext contexto)
    {
        var lado = Math.Min(Bounds.Width, Bounds.Height);
        if (lado <= 0)
            return;
        var centro = new Point(Bounds.Width / 2, Bounds.Height / 2);
        var raio = lado / 2 - 4;
        contexto.DrawEllipse(Background, new Pen(Brushes.Gray, 2), centro, raio, raio);
        Point Ponto(double angulo, double r)
        {
            var rad = angulo * Math.PI / 180;
            return new Point(centro.X + r * Math.Cos(rad), centro.Y + r * Math.Sin(rad));
        }
        var limites = new Pen(Brushes.LimeGreen, 6);
        for (var v = MinLimit; MaxLimit > MinLimit && v < Math.Min(MaxLimit, MaxValor); v += Math.Max(MaxValor / 100, 0.01))
            contexto.DrawLine(limites, Ponto(Angulo(v), raio - 4), Ponto(Angulo(v), raio - 10));
        var traco = new Pen(Brushes.White, 2);
        for (var v = 0d; Scale > 0 && v <= MaxValor + 1e-9; v += Scale)
        {
            contexto.DrawLine(traco, Ponto(Angulo(v), raio), Ponto(Angulo(v), raio * 0.85));
            var rotulo = new FormattedText(v.ToString("0", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                Typeface.Default, lado / 16, Brushes.White);
            var p = Ponto(Angulo(v), raio * 0.72);
            contexto.DrawText(rotulo, new Point(p.X - rotulo.Width / 2, p.Y - rotulo.Height / 2));
        }
        contexto.DrawLine(new Pen(Brushes.OrangeRed, 4), centro, Ponto(Angulo(Valor), raio * 0.8));
        var texto = new FormattedText(Valor.ToString("0.0", CultureInfo.CurrentCulture), CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
            Typeface.Default, lado / 8, Brushes.White);
        contexto.DrawText(texto, new Point(centro.X - texto.Width / 2, centro.Y + raio * 0.3));
    }
}
