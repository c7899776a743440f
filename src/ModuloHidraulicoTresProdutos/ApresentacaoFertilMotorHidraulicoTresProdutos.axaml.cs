/*
 * Avalonia view built from its XAML whose generic base pairs the three-product hydraulic
 * configuration model with a SessaoDoDispositivo type argument.
 */
using Avalonia.Controls;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulicoTresProdutos;

public partial class ApresentacaoFertilMotorHidraulicoTresProdutos : UserControl
<ModeloApresentacaoConfiguracaoFertilHidraulicoTresProdutos, SessaoDoDispositivo, Void>
{
    public ApresentacaoFertilMotorHidraulicoTresProdutos()
    {
        // Loads the paired .axaml markup, the constructor's only setup.
        InitializeComponent();
    }

    
}
