using Avalonia.Controls;
using Avalonia.Interactivity;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Controladores.Mensagens.ModuloControlador.ReservatorioMaquina.ElementosDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoConfiguracaoDaCapacidadeReservatorio : UserControl<ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio, IdentidadeTipoControlador[], Void>
    {
        [SuppressMessage("Style", "IDE0090:Usar 'new(...)'", Justification = "<Pendentes>")]
        public ApresentacaoConfiguracaoDaCapacidadeReservatorio()
        {
            InitializeComponent(true);
        }
        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
        }
        private void PopupSalvarFechar_OnClick(object? sender, RoutedEventArgs e)
        {
            ModeloApresentacao.ComandoVoltar.Execute(null);
        }
    }
}
