/*
 * Avalonia user control whose constructor just loads the layout declared in its XAML.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoQuantidadeDeProduto : UserControl
{
    public ApresentacaoQuantidadeDeProduto()
    {
        // Without this call the controls declared in the XAML are never created.
        InitializeComponent();
    }
}
