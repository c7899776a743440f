using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;

/// <summary>
/// Menu de operação: a escolha da aplicação (e dela o trabalho) e o menu de calibração.
/// </summary>
public partial class ApresentacaoTelaSelecaoInstalacaoOperacaoFertil : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil>
{
    public ApresentacaoTelaSelecaoInstalacaoOperacaoFertil()
    {
        InitializeComponent();
    }
}
