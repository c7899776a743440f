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

    public override void AbrirTelaModelo() => ModeloApresentacao.Ler();
}
