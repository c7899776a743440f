// Stand-in for the shared configuration screen of where the GPS antenna sits on the vehicle (see ApresentacaoConfiguracaoDeslocamentoAntenaGps.axaml).
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoDeslocamentoAntenaGps : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps, Solribex.Void, Solribex.Void>
{
    public ApresentacaoConfiguracaoDeslocamentoAntenaGps()
    {
        InitializeComponent();
    }

    /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
    public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
