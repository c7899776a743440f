/*
 * Code-behind for a user control that loads its markup on construction, raises an event asking
 * listeners to show a given screen, and exposes a settable delegate for opening configuration
 * menus.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao;

/// <inheritdoc />
public partial class ApresentacaoOperacaoFertilEletrico
    : UserControl<ModeloApresentacaoOperacaoEletrico, Void, Void>
{
    /// <inheritdoc />
    public ApresentacaoOperacaoFertilEletrico()
    {
        // Loads the paired markup, so controls it declares exist only after this call.
        InitializeComponent();
    }

    /// <inheritdoc />
    public event Action<TiposTelas>? ShowScreenAction;

    /// <inheritdoc />
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; } = null!;

    /// <inheritdoc />
    protected virtual void OnShowScreenAction(TiposTelas tela)
    {
        // With no subscribers the event is null and nothing happens, so raising it never throws.
        ShowScreenAction?.Invoke(tela);
    }
}
