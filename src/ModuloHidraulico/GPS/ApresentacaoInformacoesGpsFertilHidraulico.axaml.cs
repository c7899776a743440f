/*
 * Code-behind for a GPS information screen whose markup binds cards to the view model's GPS
 * values; it loads that markup and exposes a settable callback taking an OpcoesDeMenuTelas value.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.GPS;

public partial class ApresentacaoInformacoesGpsFertilHidraulico : UserControl<ModeloApresentacaoInformacoesGpsHidraulico, Void, Void>
{
    public ApresentacaoInformacoesGpsFertilHidraulico()
    {
        // Builds the cards declared in the markup.
        InitializeComponent();
    }

    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
}
