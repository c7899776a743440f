/*
 * Declares a partial Avalonia user control typed to a hydraulic calibration view model, whose
 * markup is loaded on construction and which exposes a settable callback taking a menu screen
 * option.
 */
using System.Numerics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoCalibracao : 
    UserControl<ModeloApresentacaoConfiguracaoCalibracaoHidraulico, Void, Void>  
{
    /// <summary>
    /// May be null until a host assigns it, so any invocation needs a null check.
    /// </summary>
    public System.Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public ApresentacaoCalibracao()
    {
        // Loads the control's markup; its named elements exist only after this call.
        InitializeComponent(true);
    }
}
