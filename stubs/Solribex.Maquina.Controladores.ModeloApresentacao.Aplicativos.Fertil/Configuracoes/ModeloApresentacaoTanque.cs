// Stand-in for the presentation model of one tank card of the tank screen: the product's name, the tank's
// total capacity, its level (%) and alert, whether it is selected, and the amount (kg) typed to add to it.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoTanque : ModeloApresentacaoBase
{
    private bool selecionado;
    private float capacidadeTotal;
    private bool exibirAlerta;
    private string nomeProduto = "";
    private double percentualNivel;
    private float? quantidadeAbastecer;

    public ModeloApresentacaoTanque(Navegador navegador) : base(navegador)
    {
    }

    public bool Selecionado { get => selecionado; set => Definir(ref selecionado, value); }

    public float CapacidadeTotal { get => capacidadeTotal; set => Definir(ref capacidadeTotal, value); }

    public bool ExibirAlerta { get => exibirAlerta; set => Definir(ref exibirAlerta, value); }

    public string NomeProduto { get => nomeProduto; set => Definir(ref nomeProduto, value); }

    public double PercentualNivel { get => percentualNivel; set => Definir(ref percentualNivel, value); }

    public float? QuantidadeAbastecer { get => quantidadeAbastecer; set => Definir(ref quantidadeAbastecer, value); }
}
