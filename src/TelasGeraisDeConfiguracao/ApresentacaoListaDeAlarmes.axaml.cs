/*
 * Code-behind for a user control bound to its presentation model, whose only behavior is passing
 * DataGrid sort requests to that model by storing the clicked column's sort member path.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Results;
using Solribex.Apresentacao.Avalonia.Shared;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Mathematics.Model;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoListaDeAlarmes : UserControl<ModeloApresentacaoListaDeAlarmes, IdentidadeTrabalho, Void>
    {
        /// <summary>
        /// Calls only the base implementation, so attaching to the visual tree does nothing beyond
        /// what the base control does.
        /// </summary>
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
        }
        private void DataGrid_OnSorting(object sender, DataGridColumnEventArgs e)
        {
            // The path is stored as given, with no check, even when the column defines none; the
            // event is not marked handled.
            this.ModeloApresentacao.SortColumnName = e.Column.SortMemberPath;
        }
    }
}
