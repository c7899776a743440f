/*
 * Code-behind for an Avalonia view whose generic base class ties it to the
 * ModeloApresentacaoTelaSelecaoMenuManutencao presentation model.
 */
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

public partial class ApresentacaoTelaSelecaoMenuManutencao :
    Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoTelaSelecaoMenuManutencao, IdentidadeTipoControlador, Void>
{
    #region Construtores

    /// <summary>
    /// Parameterless, so the control can be created from XAML; InitializeComponent loads the
    /// content defined in its markup.
    /// </summary>
    public ApresentacaoTelaSelecaoMenuManutencao()
    {
        InitializeComponent();
    }
    
    #endregion
}
