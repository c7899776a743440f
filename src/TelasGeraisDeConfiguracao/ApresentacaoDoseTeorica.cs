/*
 * Avalonia view whose model is typed by a controller-type and job identity pair; on load it gives
 * the model the save popup's open command, and a tap on its bound element runs the model's back
 * command with no parameter.
 */
using System;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoDoseTeorica: UserControl<ModeloApresentacaoConfiguracaoDoseTeorica, Tuple<IdentidadeTipoControlador, IdentidadeTrabalho>, Void>
    {


        public ApresentacaoDoseTeorica()
        {
            this.InitializeComponent();
            

        }
    
    

        protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
        {
            base.OnLoaded(e);
            // Lets the model open the save dialog itself through this command, and this assignment
            // repeats on every load.
            ModeloApresentacao.ShowPopupSalvar = salvarPopUp.OpenDialogCommand;


        }



        private void InputElement_OnTapped(object? sender, TappedEventArgs e)
        {
            ModeloApresentacao.ComandoVoltar.Execute(null);
        }

    }
}
