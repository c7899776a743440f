/*
 * Code-behind for a motor configuration view: it loads its XAML, gives the view model a command
 * that opens the save dialog once the view is loaded, and passes a button click on to the model's
 * back command.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Manutencao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao;

public partial class ApresentacaoConfiguracaoFertilMotor : UserControl<ModeloApresentacaoConfiguracaoMotor,
    IdentidadeTipoControlador[], Void>
{
    public ApresentacaoConfiguracaoFertilMotor()
    {
        InitializeComponent();
    }

    /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
    public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // This hands the popup's open command to the model, so the model can show the save dialog
        // without a reference to the view; it is set again on every load.
        ModeloApresentacao.ShowPopupSalvar = popUpCalibracaoCompleta.OpenDialogCommand;
    }

    private void Button_OnClick(object? sender, RoutedEventArgs e)
    {
        // Going back is left to the model, and null is passed as the command parameter.
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }
}
