/*
 * Avalonia user control tied to a GPS information presentation model; it loads its markup when
 * constructed and exposes an optional callback that takes a configuration menu screen option.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;

public partial class ApresentacaoInformacoesGpsFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoInformacoesGpsEletricoTaxaFixa, Void, Void>
{
    public ApresentacaoInformacoesGpsFertilEletricoTaxaFixa()
    {
        // Loads the paired markup, so any controls it declares exist only after this call.
        this.InitializeComponent();
    }

    /// <summary>
    /// Stays null until assigned and is never invoked here, so any caller must null-check before
    /// invoking.
    /// </summary>
    public Action<Configuracao.Converters.OpcoesDeMenuTelas> ? ShowTelaConfiguracaoAction { get; set; }
}
