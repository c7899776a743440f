/*
 * Alarm-list view that asks its presentation model to load paged items each time the control is
 * attached to the visual tree.
 */
using Avalonia;
using Avalonia.Layout;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Preview.Attributes;
using System;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao
{
    public partial class ApresentacaoListaDeAlarmes : UserControl<ModeloApresentacaoListaDeAlarmes, EmptyEnum, EmptyEnum>
    {
        /// <summary>
        /// Callback set by the owner, taking the menu option that picks which configuration screen
        /// to show.
        /// </summary>
        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        public ApresentacaoListaDeAlarmes()
        {
            InitializeComponent();
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            // Runs after the base handler on every attachment, so detaching and re-adding the
            // control reloads the pages.
            ModeloApresentacao.LoadPagedItems();
        }
    }
}
