// Stand-in for a product as the dose map shows it: its name and the polygons of its variable-rate map, each
// with its dose (kg/ha).
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoProduto : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoProduto(Navegador navegador) : base(navegador)
    {
    }

    public string Nome { get; set; } = "";

    public IReadOnlyList<InformacaoShapePoligono> Poligonos { get; set; } = [];
}
