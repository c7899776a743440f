/*
 * Avalonia user control that shows a view typed to ModeloApresentacaoListaDeAlarmesTaxaFixa and
 * loads its markup when constructed.
 */
using System;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao;

public partial class ApresentacaoListaDeAlarmesTaxaFixa :
    UserControl<ModeloApresentacaoListaDeAlarmesTaxaFixa>
{
     /// <summary>
     /// Starts as null with the warning suppressed, so the owner must assign it before it is
     /// invoked.
     /// </summary>
     public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; } = null!;
    public ApresentacaoListaDeAlarmesTaxaFixa()
    {
        // Passing true has the generated initializer load the XAML.
        InitializeComponent(true);
    }
}
