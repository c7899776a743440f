// Stand-in for the shared work-report screen's presentation model: the controller's work indicators (time
// working, in transit and stopped, area worked and covered, yield), kept current while the screen shows them.
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoRelatorioTrabalho : ModeloApresentacaoBase
{
    private readonly IndicadoresTrabalho indicadores;

    public ModeloApresentacaoRelatorioTrabalho(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        indicadores = controlador.Indicadores;
        indicadores.PropertyChanged += AoMudarIndicador;
    }

    public string HorasTrabalhadas => Horas(indicadores.TempoProdutivo);

    public string Translado => Horas(indicadores.Translado);

    public string TempoParado => Horas(indicadores.TempoParado);

    public float AreaTrabalhada => indicadores.AreaTrabalhada.Value;

    public float AreaPercorrida => indicadores.AreaPercorrida.Value;

    public float Rendimento => indicadores.Rendimento;

    private static string Horas(Solribex.Mathematics.Model.Dimensions.Time.Second segundos) => Horas(TimeSpan.FromSeconds(segundos.Value));

    private static string Horas(TimeSpan tempo) => $"{(int)tempo.TotalHours}h:{tempo.Minutes:00}m";

    private void AoMudarIndicador(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        Notificar(e.PropertyName == nameof(IndicadoresTrabalho.TempoProdutivo) ? nameof(HorasTrabalhadas) : e.PropertyName);
    }

    public override void Dispose() => indicadores.PropertyChanged -= AoMudarIndicador;
}
