/*
 * Loads its layout from the matching XAML and turns a button tap into a run of the view model's
 * BtnDoseTeorica command.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

public partial class ApresentacaoTelaSelecaoMenuConfiguracao : UserControl<ModeloApresentacaoTelaSelecaoMenuConfiguracao, IdentidadeTipoControlador[], Void>
{
    public ApresentacaoTelaSelecaoMenuConfiguracao()
    {
        // Builds the controls declared in the XAML before the control is shown or used.
        InitializeComponent();
    }

    private void VButton_Tapped(object? sender, TappedEventArgs e)
    {
        // The command gets a null parameter, so nothing from the tap reaches it.
        ModeloApresentacao.BtnDoseTeorica.Execute(null);
    }
}
