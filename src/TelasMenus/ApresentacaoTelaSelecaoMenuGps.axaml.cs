/*
 * Avalonia code-behind whose generic base ties the paired .axaml view to the
 * ModeloApresentacaoTelaSelecaoMenuGps presentation model.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

public partial class ApresentacaoTelaSelecaoMenuGps : UserControl<ModeloApresentacaoTelaSelecaoMenuGps, IdentidadeTipoControlador[], Void>
{
    public ApresentacaoTelaSelecaoMenuGps()
    {
        // Loads the controls declared in the paired .axaml markup; without this call the view
        // would show nothing.
        InitializeComponent();
    }
}
