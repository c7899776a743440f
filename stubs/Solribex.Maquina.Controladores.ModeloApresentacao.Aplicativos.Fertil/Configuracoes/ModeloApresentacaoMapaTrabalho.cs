// Stand-in for the shared work-map screen's presentation model: the track the machine worked, as the
// controller reports its position at each step of its clock (metres east and south of the track's north-west
// corner), drawn as wide as the working width; it grows while the screen is open and the machine works.
using Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoMapaTrabalho : ModeloApresentacaoBase
{
    private const double MetrosPorGrau = 111_320;
    private readonly ControladorFertilSimulado controlador;
    private readonly List<(double Leste, double Norte)> pontos = [];
    private IList<Point> trilha = [];

    public ModeloApresentacaoMapaTrabalho(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        controlador.StatusControlador.PropertyChanged += AoMudarPosicao;
    }

    public IList<Point> Trilha { get => trilha; private set => Definir(ref trilha, value); }

    public double LarguraTrabalho => controlador.LarguraAtiva;

    /// <summary>The device monitor the fixed-rate configuration screen forwards to the map.</summary>
    public Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao.MonitorDispositivos? MonitorDispositivos { get; private set; }

    public void SetMonitorDispositivos(Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao.MonitorDispositivos monitor)
    {
        MonitorDispositivos = monitor;
        Notificar(nameof(MonitorDispositivos));
    }

    private void AoMudarPosicao(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (!controlador.Trabalhando || e.PropertyName != nameof(StatusControlador.Horario))
            return;
        var posicao = controlador.StatusControlador.Posicao;
        pontos.Add((posicao.Longitude * MetrosPorGrau * Math.Cos(posicao.Latitude * Math.PI / 180), posicao.Latitude * MetrosPorGrau));
        var (oeste, norte) = (pontos.Min(p => p.Leste), pontos.Max(p => p.Norte));
        Trilha = pontos.Select(p => new Point(p.Leste - oeste, norte - p.Norte)).ToList();
        Notificar(nameof(LarguraTrabalho));
    }

    public override void Dispose() => controlador.StatusControlador.PropertyChanged -= AoMudarPosicao;
}
