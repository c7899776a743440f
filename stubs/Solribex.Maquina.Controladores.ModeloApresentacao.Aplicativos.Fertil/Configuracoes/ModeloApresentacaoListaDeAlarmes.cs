// Stand-in for the shared alarm grid's presentation model: the alarms the controller raised, one row each;
// sorting a column (SortColumnName = the column's member) orders the rows by it, and sorting the same column
// again reverses the order.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoListaDeAlarmes : ModeloApresentacaoBase
{
    private string? sortColumnName;
    private bool decrescente;
    private IReadOnlyList<LinhaAlarme> alarmes = [];

    public ModeloApresentacaoListaDeAlarmes(Navegador navegador) : base(navegador)
    {
        Ler();
    }

    public IReadOnlyList<LinhaAlarme> Alarmes { get => alarmes; private set => Definir(ref alarmes, value); }

    public string? SortColumnName
    {
        get => sortColumnName;
        set
        {
            decrescente = value == sortColumnName && !decrescente;
            sortColumnName = value;
            Notificar();
            Ordenar();
        }
    }

    private void Ordenar()
    {
        var propriedade = typeof(LinhaAlarme).GetProperty(sortColumnName ?? "");
        if (propriedade == null)
            return;
        var ordenadas = Alarmes.OrderBy(a => propriedade.GetValue(a));
        Alarmes = (decrescente ? ordenadas.Reverse() : ordenadas).ToList();
    }

    private void Ler()
    {
    }
}
