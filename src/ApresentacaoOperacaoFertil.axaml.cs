using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoOperacaoFertil : UserControl
{
    public ApresentacaoOperacaoFertil()
    {
        InitializeComponent();
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
