/*
 * Avalonia view code-behind whose generic base is given
 * ModeloApresentacaoOperacaoFertilEletricoTaxaFixa as its type argument; it only loads its XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoOperacaoFertil : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo.ModeloApresentacaoOperacaoFertilEletricoTaxaFixa>
{
    public ApresentacaoOperacaoFertil()
    {
        // Loads the paired XAML markup, so named controls exist only after this call.
        InitializeComponent();
    }
}
