using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;

/// <summary>
/// Teste de volume: o motor gira a quantidade de giros pedida e a tela mostra o volume entregue.
/// </summary>
public partial class ApresentacaoTesteVolumeHidraulico : UserControl<ModeloApresentacaoTesteVolumeHidraulico, Void, Void>
{
    public ApresentacaoTesteVolumeHidraulico()
    {
        InitializeComponent();
    }
}
