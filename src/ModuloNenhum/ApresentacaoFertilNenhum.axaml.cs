/*
 * Code-behind that links the centred welcome layout to a presentation model and a device session
 * type through the generic UserControl base. Its only work is loading that layout when the control
 * is created.
 */
using Avalonia.Controls;
using Solribex;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Dados = Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloNenhum;

public partial class ApresentacaoFertilNenhum
    : UserControl<ModeloApresentacaoConfiguracaoFertilNenhum, Dados.SessaoDoDispositivo, Void>
{

    public ApresentacaoFertilNenhum()
    {
        InitializeComponent();
    }

}
