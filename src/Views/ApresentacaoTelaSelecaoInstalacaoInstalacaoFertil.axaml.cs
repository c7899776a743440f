/*
 * Avalonia view code-behind whose generic base binds it to
 * ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil, with IdentidadeTipoControlador[] and
 * Void as the other type arguments.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;

public partial class ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil, IdentidadeTipoControlador[], Void>
{
    public ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil()
    {
        // Builds the control tree from the paired markup before the view is used.
        InitializeComponent(true);
    }
} 
