/*
 * Avalonia user control that only loads its layout from the paired markup file.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public partial class ApresentacaoMapa : UserControl
    {
        public ApresentacaoMapa()
        {
            // Builds the child controls defined in the markup; they exist only after this call.
            InitializeComponent();
        }
    }
}
