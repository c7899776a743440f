// Stand-in for the shared alarm grid's presentation model: one row per alarm the controller raised (its last
// date and time, its priority and how many times it was raised); sorting a column (SortColumnName = the
// column's member) orders the rows by it, and sorting the same column again reverses the order.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoListaDeAlarmes : ModeloApresentacaoBase
{
    private readonly ControladorFertilSimulado controlador;
    private string? sortColumnName;
    private bool decrescente;

    public ModeloApresentacaoListaDeAlarmes(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        controlador.ListaAlarmes.CollectionChanged += AoMudarAlarmes;
        Ler();
    }

    public ObservableCollection<LinhaAlarme> Alarmes { get; } = new();

    public string? SortColumnName
    {
        get => sortColumnName;
        set
        {
            decrescente = value == sortColumnName && !decrescente;
            sortColumnName = value;
            Notificar();
            Ler();
        }
    }

    private void Ler()
    {
        var linhas = controlador.ListaAlarmes.GroupBy(a => a.Identidade).Select(g =>
        {
            var ultimo = g.Last();
            return new LinhaAlarme(ultimo.Descricao, ultimo.DataHora.ToString("dd/MM/yyyy"), ultimo.DataHora.ToString("HH:mm:ss"), ultimo.Prioridade, g.Count());
        });
        var propriedade = typeof(LinhaAlarme).GetProperty(sortColumnName ?? "");
        if (propriedade != null)
            linhas = decrescente ? linhas.OrderByDescending(propriedade.GetValue) : linhas.OrderBy(propriedade.GetValue);
        Alarmes.Clear();
        foreach (var linha in linhas.ToList())
            Alarmes.Add(linha);
    }

    private void AoMudarAlarmes(object? sender, NotifyCollectionChangedEventArgs e) => Ler();

    public override void Dispose() => controlador.ListaAlarmes.CollectionChanged -= AoMudarAlarmes;
}
