/*
 * Avalonia control code-behind, typed on ModeloApresentacaoConfiguracaoDoReservatorio and two Void
 * arguments.
 */
using Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public partial class ApresentacaoConfiguracaoDoReservatorio : UserControl<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo.ModeloApresentacaoConfiguracaoDoReservatorio, Void, Void>
    {
        public ApresentacaoConfiguracaoDoReservatorio()
        {
            // Loads the paired axaml markup; until it runs, the control has no content.
            InitializeComponent();
        }
    }
}
