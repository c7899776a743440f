using Avalonia;
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public class ApresentacaoRelatorio : UserControl
    {
        public ApresentacaoRelatorio()
        {
            this.InitializeComponent();
        }
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
        }
    }
}
