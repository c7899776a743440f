/*
 * Avalonia user control, typed by its base class to a fixed view model, that loads its markup on
 * construction and holds an optional callback taking a menu-screen option.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;

public partial class ApresentacaoInformacaoDoSistemaEletricoTaxaFixa : UserControl<ModeloApresentacaoInformacaoDoSistemaEletricoTaxaFixa>
{
    /// <summary>
    /// Stays null until a host assigns it, so callers must null-check before invoking.
    /// </summary>
    public Action<Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public ApresentacaoInformacaoDoSistemaEletricoTaxaFixa()
    {
        // Passing true loads the paired XAML markup.
        InitializeComponent(true);
    }
}
