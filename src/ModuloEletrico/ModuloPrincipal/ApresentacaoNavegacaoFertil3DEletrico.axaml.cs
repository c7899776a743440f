/*
 * Code-behind for the 3D navigation view. The constructor builds the view, and its 2D button
 * raises ShowScreenAction with the 2D navigation screen type so that a subscriber can switch
 * views.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal;

public partial class ApresentacaoNavegacaoFertil3DEletrico : UserControl<ModeloApresentacaoNavegacaoEletrico, Void, Void>
{
    public ApresentacaoNavegacaoFertil3DEletrico()
    {
        InitializeComponent();
    }

    public event Action<TiposTelas>? ShowScreenAction;

    private void BotaoNavegacao2D_Click(object? sender, RoutedEventArgs e)
    {
        ShowScreenAction?.Invoke(TiposTelas.ApresentacaoNavegacaoFertil2D);
    }
}
