/*
 * Avalonia user control whose visuals come entirely from its paired markup.
 */
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar;

public partial class ApresentacaoVelocidadeTeoricaEletrico : UserControl
{
    public ApresentacaoVelocidadeTeoricaEletrico()
    {
        // Loads that markup; named child controls are unset until this runs.
        InitializeComponent();
    }
}
