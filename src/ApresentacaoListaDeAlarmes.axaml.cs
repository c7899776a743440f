/*
 * An Avalonia user control whose constructor loads its markup, exposing a settable callback that
 * takes a menu screen option.
 */
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;

using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

using Solribex.Maquina.Controladores.Mensagens.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Avalonia.Controls;
using Avalonia.Media;
using Solribex.Maquina.Controladores.Mensagens;
using System;
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public partial class ApresentacaoListaDeAlarmes : UserControl
    {
        /// <summary>
        /// Nothing here invokes this; it stays null until a caller assigns it.
        /// </summary>
        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        public ApresentacaoListaDeAlarmes()
        {
            // Builds the control tree from the paired markup, so it must run before any named
            // child control is used.
            InitializeComponent();
        }
    }
}
