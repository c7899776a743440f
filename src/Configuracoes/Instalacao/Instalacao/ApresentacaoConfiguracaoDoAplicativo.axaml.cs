using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Instalacao;

/// <summary>
/// Representa a view da configuração do aplicativo de fertilização.
/// </summary>
public partial class ApresentacaoConfiguracaoDoAplicativo :
    UserControl<ModeloApresentacaoConfiguracaoDoAplicativo, IdentidadeTipoControlador[], Void>
{
    /// <summary>
    /// Inicializa uma nova instância da classe <see cref="ApresentacaoConfiguracaoDoAplicativo"/>.
    /// </summary>
    public ApresentacaoConfiguracaoDoAplicativo()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Método chamado quando a view é carregada.
    /// </summary>
    /// <param name="e">Argumentos do evento de roteamento.</param>
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        ModeloApresentacao.ShowPopupSalvar = salvarPopUp.OpenDialogCommand;
    }

    /// <summary>
    /// Método chamado quando o botão de fechar é clicado.
    /// </summary>
    /// <param name="sender">Objeto que disparou o evento.</param>
    /// <param name="e">Argumentos do evento de roteamento.</param>
    private void PopupSalvarFechar_OnClick(object? sender, RoutedEventArgs e)
    {
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }
}
