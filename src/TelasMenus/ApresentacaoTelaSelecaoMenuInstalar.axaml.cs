/*
 * Handles the menu screen's operation choice, while the installation, maintenance, data and back
 * cards bind their commands in markup. Tapping operation runs BtnOperacao directly when
 * ComPlanejamento is true and otherwise opens the SalvarTeste dialog, whose two buttons each run a
 * model command and then close it.
 */
#nullable enable
using Avalonia.Controls;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus
{
    public partial class ApresentacaoTelaSelecaoMenuInstalar : UserControl<ModeloApresentacaoTelaSelecaoMenuInstalar, IdentidadeTipoControlador[], Void>
    {
        public ApresentacaoTelaSelecaoMenuInstalar()
        {
            InitializeComponent();
        }

        private void VButton_Tapped(object? sender, TappedEventArgs e)
        {
            // The no-planning command runs first, and the dialog is closed on the same tap.
            ModeloApresentacao.BtnOperacaoSemPlanejamento.Execute(null);
            SalvarTeste.CloseDialogCommand.Execute(null);
        }

        private void VButton_Tapped_1(object? sender, TappedEventArgs e)
        {
            ModeloApresentacao.BtnOperacao.Execute(null);
            SalvarTeste.CloseDialogCommand.Execute(null);
        }

        private void VButton_Tapped_2(object? sender, TappedEventArgs e)
        {
            // With no plan, no command runs here; the operator's choice in the dialog decides it.
            if (!ModeloApresentacao.ComPlanejamento)

                SalvarTeste.OpenDialogCommand.Execute(null);
            else
            {
                ModeloApresentacao.BtnOperacao.Execute(null);
            }
        }

        private void VCustomButton_Tapped_3(object? sender, TappedEventArgs e)
        {

        }
    }
}
