using Avalonia;
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;

public partial class ApresentacaoDoseTeoricaTaxaFixa : UserControl
{
    public ApresentacaoDoseTeoricaTaxaFixa()
    {
        InitializeComponent();
    }
}
