/*
 * Code-behind for an Avalonia user control that is typed over a job-report view model and a job
 * identity, and that exposes an optional callback for moving to another configuration screen.
 */
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoRelatorio : UserControl<ModeloApresentacaoRelatorioTrabalho, IdentidadeTrabalho, Void>
    {
        public ApresentacaoRelatorio()
        {
            // Builds the controls declared in the matching markup, so any code that touches them
            // must run after this call.
            InitializeComponent();
        }

        /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
        public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
    }
}
