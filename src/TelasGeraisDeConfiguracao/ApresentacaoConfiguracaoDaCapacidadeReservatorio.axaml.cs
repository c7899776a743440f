/*
 * Once the control has loaded, hands the save popup's open-dialog command to the presentation
 * model, so the model can open that dialog itself.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoConfiguracaoDaCapacidadeReservatorio : UserControl<ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio, IdentidadeTipoControlador[], Void>
    {
        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            // This runs on each load, after the base handling, and replaces any command the model
            // already held, so the model always points at this view's popup.
            ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
        }
    }
}
