/*
 * Code-behind for a user control bound to the hydraulic system information model, exposing a
 * settable callback that takes a menu option.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Security;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas;

public partial class ApresentacaoInformacaoDoSistema : 
    UserControl<ModeloApresentacaoConfiguracaoInformacaoDoSistemaHidraulico, Void, Void>
{
    public ApresentacaoInformacaoDoSistema()
    {
        // Loads the layout declared in the matching markup file, so it must run before any named
        // child control is used.
        InitializeComponent();
    }

    /// <summary>
    /// Nullable and unset by default, so invoking it requires a null check.
    /// </summary>
    public Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
}
