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

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
