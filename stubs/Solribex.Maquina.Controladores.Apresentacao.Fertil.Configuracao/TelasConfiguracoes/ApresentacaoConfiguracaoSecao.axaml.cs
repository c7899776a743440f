// Stand-in for the shared configuration screen of the sections: how many, the width of each, and the automatic section cut (see ApresentacaoConfiguracaoSecao.axaml).
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoSecao : UserControl<ModeloApresentacaoConfiguracaoSecao, Solribex.Void, Solribex.Void>
{
    public ApresentacaoConfiguracaoSecao()
    {
        InitializeComponent();
    }

    /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
    public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
