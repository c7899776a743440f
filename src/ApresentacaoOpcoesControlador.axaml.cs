/*
 * Code-behind for an Avalonia user control typed to ModeloApresentacaoOpcoesControlador that loads
 * its markup and sets the Fertil language resources to Brazilian Portuguese when built.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons.CardButtons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloPrincipalAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public partial class ApresentacaoOpcoesControlador :
    UserControl<ModeloApresentacaoOpcoesControlador, Void, Void>
{
    public ApresentacaoOpcoesControlador()
    {
        // Loads the control's markup before the culture is set.
        InitializeComponent();
        // Runs on every construction, so each new instance sets the Fertil resource culture to
        // pt-BR again.
        LanguageResourcesFertil.Culture = new("pt-BR");
    }
}
