/*
 * Code-behind for a user control typed to ModeloApresentacaoNavegacaoHidraulico, whose constructor
 * loads the control's XAML markup.
 */
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.ModuloPrincipal;

public partial class ApresentacaoNavegacaoFertil2DHidraulico : UserControl<ModeloApresentacaoNavegacaoHidraulico>
{
    public ApresentacaoNavegacaoFertil2DHidraulico()
    {
        InitializeComponent();
    }

    /// <summary>
    /// AvaloniaXamlLoader.Load builds the controls declared in the matching .axaml file onto this
    /// instance.
    /// </summary>
    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
