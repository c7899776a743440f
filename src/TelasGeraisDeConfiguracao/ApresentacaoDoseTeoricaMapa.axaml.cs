/*
 * Code-behind for the dose-map page, which is laid out in markup with compiled bindings to
 * ModeloApresentacaoDoseTeoricaMapa.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoDoseTeoricaMapa : UserControl<ModeloApresentacaoDoseTeoricaMapa, ModeloApresentacaoConfiguracaoProduto[], Void>
    {
        public ApresentacaoDoseTeoricaMapa()
        {
            // Builds the control tree from markup; named resources and bindings exist only after
            // this call.
            InitializeComponent();
        }
    }
}
