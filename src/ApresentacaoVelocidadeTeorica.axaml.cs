/*
 * Avalonia user control whose code-behind only loads its XAML layout.
 */
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public partial class ApresentacaoVelocidadeTeorica : UserControl
    {
        public ApresentacaoVelocidadeTeorica()
        {
            // Child controls from the XAML exist only after this call.
            InitializeComponent();
        }
    }
}
