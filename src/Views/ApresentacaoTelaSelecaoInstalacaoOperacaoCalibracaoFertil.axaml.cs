/*
 * Code-behind for an Avalonia view whose base type is parameterized by its presentation model; its
 * only logic is building the markup-defined interface.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloAplicacao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;
public partial class ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil>
{
    public ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil()
    {
        // Loads the paired .axaml markup; named controls stay unset until this call runs.
        InitializeComponent();
    }
}
