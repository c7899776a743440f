// Stand-in for the shared configuration screen of how far behind the antenna the implement works (see ApresentacaoConfiguracaoDeslocamentoImplementoY.axaml).
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoDeslocamentoImplementoY : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoImplementoY, Solribex.Void, Solribex.Void>
{
    public ApresentacaoConfiguracaoDeslocamentoImplementoY()
    {
        InitializeComponent();
    }

    /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
    public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
