/*
 * Code-behind for an Avalonia user control whose base type carries a presentation model, an array
 * of controller type identities and Void; it only builds its markup-defined visual tree.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

using ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Apresentacao.Avalonia.Preview;

public partial class ApresentacaoTelaSelecaoMenuInstalacao : UserControl<ModeloApresentacaoTelaSelecaoMenuInstalacao, Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador[], Void>
{
    #region Métodos

    public ApresentacaoTelaSelecaoMenuInstalacao()
    {
        // Loads the controls declared in the paired markup file; without this call the view would
        // render nothing.
        this.InitializeComponent();
    }

    #endregion
}
