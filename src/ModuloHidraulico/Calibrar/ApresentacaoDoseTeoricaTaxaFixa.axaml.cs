using Avalonia;
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;

public partial class ApresentacaoDoseTeoricaTaxaFixa : UserControl
{
    public ApresentacaoDoseTeoricaTaxaFixa()
    {
        InitializeComponent();
    }

    /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
    public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
}
