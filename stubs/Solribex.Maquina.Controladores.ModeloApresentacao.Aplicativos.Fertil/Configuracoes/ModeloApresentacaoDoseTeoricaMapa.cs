// Stand-in for the dose map's presentation model: one product at a time (previous / next, round the list), its
// variable-rate polygons handed to the map the screen gives it (Mapa), and the legend: one line per dose with
// the map's colour for it, the area it covers (ha) and its share of the product's area (%). The dose picked
// (the first of the legend) is shown with its colour; the zoom and centre buttons move the map.
using System.Windows.Input;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoDoseTeoricaMapa : ModeloApresentacaoBase
{
    private const double MetrosPorGrau = 111_320;
    private int indice;
    private IMapa? mapa;
    private IReadOnlyList<ItemLegendaDose> itensLegenda = [];
    private System.Drawing.Color? corSelecionada;
    private string doseSelecionada = "";

    public ModeloApresentacaoDoseTeoricaMapa(Navegador navegador) : base(navegador)
    {
        ComandoProdutoAnterior = new Comando(() => Mostrar(indice - 1));
        ComandoProximoProduto = new Comando(() => Mostrar(indice + 1));
        ComandoDiminuirZoom = new Comando(() => Mapa?.ZoomOut());
        ComandoAumentarZoom = new Comando(() => Mapa?.ZoomIn());
        ComandoCentralizarMapa = new Comando(() => Mapa?.VistaAerea());
    }

    public IReadOnlyList<ModeloApresentacaoConfiguracaoProduto> Produtos { get; private set; } = [];

    public string NomeProduto => Produtos.Count > 0 ? Produtos[indice].Nome : "";

    public IReadOnlyList<ItemLegendaDose> ItensLegenda { get => itensLegenda; private set => Definir(ref itensLegenda, value); }

    public IMapa? Mapa
    {
        get => mapa;
        set
        {
            mapa = value;
            Mostrar(indice);
        }
    }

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
        var poligonos = Produtos[indice].Poligonos;
        if (Mapa != null)
            Mapa.ColecaoDeInformacaoShapePoligono = poligonos;
        var doses = poligonos.Where(p => p.Dose.HasValue).GroupBy(p => p.Dose!.Value).OrderBy(g => g.Key).ToList();
        var total = poligonos.Sum(Area);
        float minima = doses.Count > 0 ? doses[0].Key : 0, maxima = doses.Count > 0 ? doses[^1].Key : 0;
        ItensLegenda = doses.Select(g => new ItemLegendaDose(new Avalonia.Media.SolidColorBrush(MapaShapeSkia.CorDaDose(g.Key, minima, maxima)),
            g.Key, g.Sum(Area), total > 0 ? 100 * g.Sum(Area) / total : 0)).ToList();
        Notificar(nameof(NomeProduto));
        if (ItensLegenda.Count > 0)
            Selecionar(ItensLegenda[0]);
    }

    private void Selecionar(ItemLegendaDose item)
    {
        var cor = ((Avalonia.Media.ISolidColorBrush)item.Cor).Color;
        CorSelecionada = System.Drawing.Color.FromArgb(cor.A, cor.R, cor.G, cor.B);
        DoseSelecionada = item.Dose.ToString("0.##");
    }

    /// <summary>A polygon's area in hectares (outer ring less holes); coordinates in degrees (lon/lat) or metres.</summary>
    private static double Area(InformacaoShapePoligono poligono)
    {
        double metros2 = 0;
        foreach (var anel in poligono.Aneis)
        {
            var graus = anel.All(p => Math.Abs(p.X) <= 180 && Math.Abs(p.Y) <= 90);
            var escalaX = graus ? MetrosPorGrau * Math.Cos(anel.Average(p => p.Y) * Math.PI / 180) : 1;
            var escalaY = graus ? MetrosPorGrau : 1;
            double soma = 0;
            for (int i = 0, j = anel.Length - 1; i < anel.Length; j = i++)
                soma += (anel[j].X * escalaX) * (anel[i].Y * escalaY) - (anel[i].X * escalaX) * (anel[j].Y * escalaY);
            metros2 += metros2 == 0 ? Math.Abs(soma / 2) : -Math.Abs(soma / 2);
        }
        return metros2 / 10_000;
    }
}
