using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoOperacaoFertil : UserControl
{
    public ApresentacaoOperacaoFertil()
    {
        InitializeComponent();
    }
}
