/*
 * Code-behind whose only logic is loading its markup, a fixed 1280×800 panel scaled by a Viewbox.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;

public partial class ApresentacaoSeletorFertilPosicional : UserControl<ModeloApresentacaoConfiguracaoFertilPosicional, SessaoDoDispositivo, Void>
{
    public ApresentacaoSeletorFertilPosicional()
    {
        // Builds the children declared in the markup; without this call the control would render
        // empty.
        this.InitializeComponent();
    }
}
