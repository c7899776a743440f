/*
 * Avalonia user control whose constructor loads the layout defined in its paired markup file.
 */
using Avalonia;
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public partial class ApresentacaoRelatorio : UserControl
    {
        public ApresentacaoRelatorio()
        {
            // Without this call, the markup's content is never loaded into the control.
            this.InitializeComponent();
        }
    }
}
