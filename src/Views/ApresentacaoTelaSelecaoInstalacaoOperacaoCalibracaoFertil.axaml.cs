using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ApresentacaoAvalonia.ControladoresAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Mensagens;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;
public partial class ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil : UserControl<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil>
{
    public ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil()
    {
        InitializeComponent();
    }
}
