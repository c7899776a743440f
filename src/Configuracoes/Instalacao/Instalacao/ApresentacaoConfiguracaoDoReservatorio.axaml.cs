/*
 * Code-behind for a configuration view: once it loads, it gives the view model the save popup's
 * open-dialog command, and closing that popup runs the view model's back command.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Instalacao;

public partial class ApresentacaoConfiguracaoDoReservatorio : UserControl<ModeloApresentacaoConfiguracaoDoReservatorio,
    Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador[], Void>
{

    public ApresentacaoConfiguracaoDoReservatorio()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Assigned after base.OnLoaded, so the view model can open salvarPopUp by invoking
        // ShowPopupSalvar.
        ModeloApresentacao.ShowPopupSalvar = salvarPopUp.OpenDialogCommand;
    }

    void PopupSalvarFechar_OnClick(object? sender, RoutedEventArgs e)
    {
        // Closing the save popup also navigates back, passing no command parameter.
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }
}
