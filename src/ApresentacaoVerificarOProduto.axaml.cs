/*
 * Avalonia code-behind for a user control typed on
 * ModeloApresentacaoConfiguracaoVerificarOProdutoHidraulico, exposing a settable callback that
 * receives an OpcoesDeMenuTelas value.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoVerificarOProduto : UserControl<ModeloApresentacaoConfiguracaoVerificarOProdutoHidraulico, Void, Void>
{
    public ApresentacaoVerificarOProduto()
    {
        // Loads the control's XAML-defined content, so it must run before any named element is
        // used.
        InitializeComponent();
    }

    /// <summary>
    /// Starts null despite the non-nullable type, so it must be assigned before being invoked.
    /// </summary>
    public System.Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; } = null!;

}
