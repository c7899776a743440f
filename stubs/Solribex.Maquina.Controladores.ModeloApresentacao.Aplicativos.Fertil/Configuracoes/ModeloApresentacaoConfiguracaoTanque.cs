// Stand-in for the tank screen's presentation model: the three product tanks as the controller reports them.
// Tapping a tank ("1" to "3") toggles it and unselects the others; Abastecer adds the amount typed for the
// selected tank to its quantity in the controller (which fills it no further than its capacity) and shows the
// new level; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoTanque : ModeloApresentacaoBase
{
    private readonly ControladorFertilSimulado controlador;

    public ModeloApresentacaoConfiguracaoTanque(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        Tanque1 = new ModeloApresentacaoTanque(navegador);
        Tanque2 = new ModeloApresentacaoTanque(navegador);
        Tanque3 = new ModeloApresentacaoTanque(navegador);
        ComandoSelecionarTanque = new Comando(p => Selecionar(int.Parse((string)p!)));
        ComandoAbastecer = new Comando(Abastecer);
        foreach (var produto in controlador.Produtos)
            produto.PropertyChanged += AoMudarProduto;
        Atualizar();
    }

    public ModeloApresentacaoTanque Tanque1 { get; }

    public ModeloApresentacaoTanque Tanque2 { get; }

    public ModeloApresentacaoTanque Tanque3 { get; }

    public ModeloApresentacaoTanque[] Tanques => [Tanque1, Tanque2, Tanque3];

    public ICommand ComandoSelecionarTanque { get; }

    public ICommand ComandoAbastecer { get; }

    private void Selecionar(int numero)
    {
        for (var i = 0; i < Tanques.Length; i++)
            if (i != numero - 1)
                Tanques[i].Selecionado = false;
    }

    private void Abastecer()
    {
        for (var i = 0; i < Tanques.Length; i++)
        {
            var tanque = Tanques[i];
            if (!tanque.Selecionado || tanque.QuantidadeAbastecer is not float quantidade || quantidade <= 0)
                continue;
            controlador.Abastecer(i + 1, quantidade);
            tanque.QuantidadeAbastecer = null;
        }
        Atualizar();
    }

    private void AoMudarProduto(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Atualizar();

    public override void Dispose()
    {
        foreach (var produto in controlador.Produtos)
            produto.PropertyChanged -= AoMudarProduto;
    }

    private void Atualizar()
    {
        for (var i = 0; i < Tanques.Length; i++)
        {
            var produto = controlador.Produtos[i];
            var tanque = Tanques[i];
            tanque.NomeProduto = produto.Nome;
            tanque.CapacidadeTotal = produto.CapacidadeKg;
            tanque.PercentualNivel = produto.PercentualTanque;
            tanque.ExibirAlerta = produto.QuantidadeKg < produto.NivelAlarmeKg;
        }
    }
}
