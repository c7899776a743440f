// Stand-in for a product as the dose map shows it: its name and the zones of its variable-rate map, each with
// its dose (kg/ha) and area (ha).
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoProduto : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoProduto(Navegador navegador) : base(navegador)
    {
    }

    public string Nome { get; set; } = "";

    public IReadOnlyList<(float Dose, double Area)> Zonas { get; set; } = [];
}
