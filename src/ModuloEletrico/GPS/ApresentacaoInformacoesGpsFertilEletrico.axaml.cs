/*
 * Code-behind for a GPS readout page whose markup binds each card to a field of the view model's
 * Gps reading, so the class only loads that markup.
 */
using Avalonia;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using ModeloApresentacaoInformacoesGpsEletrico = Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo.ModeloApresentacaoInformacoesGpsEletrico;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.GPS;

public partial class ApresentacaoInformacoesGpsFertilEletrico : UserControl<ModeloApresentacaoInformacoesGpsEletrico, Void, Void>
{
    public ApresentacaoInformacoesGpsFertilEletrico()
    {
        // Builds the cards and their compiled bindings from the markup, so without it the page
        // stays empty.
        InitializeComponent();
    }

    /// <summary>
    /// Null until a caller assigns a callback.
    /// </summary>
    public System.Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
}
