// Stand-in for the shared configuration screen of the GPS receiver: port, antenna type and baud rate (see ApresentacaoConfiguracaoGps.axaml).
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class ApresentacaoConfiguracaoGps : UserControl<ModeloApresentacaoConfiguracaoGps, Solribex.Void, Solribex.Void>
{
    public ApresentacaoConfiguracaoGps()
    {
        InitializeComponent();
    }

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
