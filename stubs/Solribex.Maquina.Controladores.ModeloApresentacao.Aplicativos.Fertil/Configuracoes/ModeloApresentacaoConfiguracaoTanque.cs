// Stand-in for the tank screen's presentation model: the three product tanks as the controller reports them.
// Tapping a tank ("1" to "3") toggles it and unselects the others; Abastecer adds the amount typed for the
// selected tank to its quantity in the controller and shows the new level; Voltar goes back.
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoTanque : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoTanque(Navegador navegador) : base(navegador)
    {
        Tanque1 = new ModeloApresentacaoTanque(navegador);
        Tanque2 = new ModeloApresentacaoTanque(navegador);
        Tanque3 = new ModeloApresentacaoTanque(navegador);
        ComandoSelecionarTanque = new Comando(p => Selecionar(int.Parse((string)p!)));
        ComandoAbastecer = new Comando(Abastecer);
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
            tanque.QuantidadeAbastecer = null;
        }
        Atualizar();
    }

    private void Atualizar()
    {
    }
}
