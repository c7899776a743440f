/*
 * Code-behind for an Avalonia user control whose click handlers each forward to the map component
 * declared in its markup, to zoom in, zoom out or switch to the aerial view.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Trabalhos.Dados;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose;

public partial class ApresentacaoDoseTaxaVariada : UserControl<ModeloApresentacaoDoseTaxaVariadaEletrico, InformacaoShapePoligono>
{
    public ApresentacaoDoseTaxaVariada()
    {
        // Loads the markup and binds named controls such as the map component, so the handlers
        // below depend on this having run.
        InitializeComponent();
    }

    /// <summary>
    /// Markup wires handlers by name, so renaming one requires changing its Click attribute too.
    /// </summary>
    private void ZoomIn_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();
    }

    private void ZoomOut_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomOut();
    }

    private void VistaAerea_OnClick(object sender, Avalonia.Interactivity.RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.VistaAerea();
    }
}
