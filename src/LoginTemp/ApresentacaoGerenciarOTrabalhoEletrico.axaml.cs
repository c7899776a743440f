/*
 * Shows a fixed set of animal names, sorted alphabetically, in the trabalhos control when this
 * view is built.
 */
using System.Linq;
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.LoginTemp;

public partial class ApresentacaoGerenciarOTrabalhoEletrico : UserControl
{
    private static readonly string[] SourceArray = { "cat", "camel", "cow", "chameleon", "mouse", "lion", "zebra" };
    public ApresentacaoGerenciarOTrabalhoEletrico()
    {
        this.InitializeComponent();

        // Must follow InitializeComponent, which sets up trabalhos; OrderBy is lazy, so sorting
        // happens when the control reads its items.
        trabalhos.ItemsSource = SourceArray.OrderBy(x => x);
    }
}
