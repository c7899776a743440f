using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;

/// <summary>
/// Tela inicial: o cabeçalho do modelo e a entrada para o menu de instalação.
/// </summary>
public partial class ApresentacaoTelaInicialFertil : UserControl<ModeloApresentacaoTelaInicialFertil, Void, Void>
{
    public ApresentacaoTelaInicialFertil()
    {
        InitializeComponent();
    }
}
