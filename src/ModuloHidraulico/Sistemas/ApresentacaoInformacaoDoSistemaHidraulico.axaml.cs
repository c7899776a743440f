/*
 * Shows the view model's serial number and software version on two cards in a fixed 1280 by 736
 * panel that scales to fit, and holds a callback for opening a settings screen.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas;

/// <summary>
/// Representa a apresentação com informações do sistema hidraulico no sistema.
/// </summary>
public partial class ApresentacaoInformacaoDoSistemaHidraulico : UserControl<ModeloApresentacaoInformacaoDoSistemaHidraulico, Void, Void>
{
    /// <summary>
    /// Inicializa objeto para representar a apresentação com informações do sistema hidraulico no sistema.
    /// </summary>
    public ApresentacaoInformacaoDoSistemaHidraulico()
    {
        // Builds the cards and their compiled bindings from the markup.
        InitializeComponent();
    }

    /// <summary>
    /// Stays null until it is assigned from outside.
    /// </summary>
    public System.Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
}
