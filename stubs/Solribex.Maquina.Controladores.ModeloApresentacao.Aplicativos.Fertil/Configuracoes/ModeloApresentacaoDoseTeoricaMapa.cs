// Stand-in for the dose map's presentation model: one product at a time (previous / next), its legend (one line
// per dose: colour, dose, area, % of the area), the dose and colour picked, and the map's zoom and centre.
using System.Windows.Input;
using Avalonia.Media;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoDoseTeoricaMapa : ModeloApresentacaoBase
{
    private static readonly Color[] Cores = [Colors.Red, Colors.Orange, Colors.Yellow, Colors.LimeGreen, Colors.DeepSkyBlue, Colors.MediumPurple];
    private int indice;
    private IReadOnlyList<ItemLegendaDose> itensLegenda = [];
    private System.Drawing.Color? corSelecionada;
    private string doseSelecionada = "";

    public ModeloApresentacaoDoseTeoricaMapa(Navegador navegador) : base(navegador)
    {
        ComandoProdutoAnterior = new Comando(() => Mostrar(indice - 1));
        ComandoProximoProduto = new Comando(() => Mostrar(indice + 1));
        ComandoDiminuirZoom = new Comando(() => { });
        ComandoAumentarZoom = new Comando(() => { });
        ComandoCentralizarMapa = new Comando(() => { });
    }

    public IReadOnlyList<ModeloApresentacaoConfiguracaoProduto> Produtos { get; private set; } = [];

    public string NomeProduto => Produtos.Count > 0 ? Produtos[indice].Nome : "";

    public IReadOnlyList<ItemLegendaDose> ItensLegenda { get => itensLegenda; private set => Definir(ref itensLegenda, value); }

    public object? Mapa { get; set; }

    public System.Drawing.Color? CorSelecionada { get => corSelecionada; set => Definir(ref corSelecionada, value); }

    public string DoseSelecionada { get => doseSelecionada; set => Definir(ref doseSelecionada, value); }

    public ICommand ComandoProdutoAnterior { get; }

    public ICommand ComandoProximoProduto { get; }

    public ICommand ComandoDiminuirZoom { get; }

    public ICommand ComandoCentralizarMapa { get; }

    public ICommand ComandoAumentarZoom { get; }

    public void DefinirProdutos(IReadOnlyList<ModeloApresentacaoConfiguracaoProduto> produtos)
    {
        Produtos = produtos;
        Mostrar(0);
    }

    private void Mostrar(int novo)
    {
        if (Produtos.Count == 0)
            return;
        indice = (novo % Produtos.Count + Produtos.Count) % Produtos.Count;
        var zonas = Produtos[indice].Zonas;
        var total = zonas.Sum(z => z.Area);
        var doses = zonas.GroupBy(z => z.Dose).OrderBy(g => g.Key).ToList();
        ItensLegenda = doses.Select((g, i) => new ItemLegendaDose(new SolidColorBrush(Cores[i % Cores.Length]), g.Key,
            g.Sum(z => z.Area), total > 0 ? 100 * g.Sum(z => z.Area) / total : 0)).ToList();
        Notificar(nameof(NomeProduto));
        if (ItensLegenda.Count > 0)
            Selecionar(ItensLegenda[0]);
    }

    public void Selecionar(ItemLegendaDose item)
    {
        var cor = ((ISolidColorBrush)item.Cor).Color;
        CorSelecionada = System.Drawing.Color.FromArgb(cor.A, cor.R, cor.G, cor.B);
        DoseSelecionada = item.Dose.ToString("0.##");
    }
}
