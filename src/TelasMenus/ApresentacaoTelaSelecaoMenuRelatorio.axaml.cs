/*
 * Code-behind for a menu view, typed by its presentation model, an IdentidadeTrabalho and Void,
 * that builds its markup when constructed.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

public partial class ApresentacaoTelaSelecaoMenuRelatorio : UserControl<
    ModeloApresentacaoTelaSelecaoMenuRelatorio,
    IdentidadeTrabalho,
    Void>
{
    public ApresentacaoTelaSelecaoMenuRelatorio()
    {
        // Passing true has the generated initializer load the paired XAML, so the control gets its
        // content.
        InitializeComponent(true);
    }
}
