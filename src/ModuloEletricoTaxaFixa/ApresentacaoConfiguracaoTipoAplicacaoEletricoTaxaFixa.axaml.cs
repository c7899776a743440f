/*
 * Code-behind for a user control whose constructor builds its view through InitializeComponent and
 * which exposes an optional callback for requesting a configuration screen.
 */
using System;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

/// <summary>The configuration screen's start page: the application this module configures.</summary>
public partial class ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa : UserControl
{
    public ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Null until a host assigns it.
    /// </summary>
    public Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
}
