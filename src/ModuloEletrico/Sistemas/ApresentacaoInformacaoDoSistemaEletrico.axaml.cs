/*
 * Code-behind for a view whose markup shows two fixed cards, serial number and software version.
 * It only loads that markup and exposes a settable callback through which other code can request a
 * configuration screen by menu option.
 */
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Sistemas
{
    public partial class ApresentacaoInformacaoDoSistemaEletrico : UserControl<ModeloApresentacaoConfiguracaoInformacaoDoSistemaEletrico, Void, Void>
    {
        public ApresentacaoInformacaoDoSistemaEletrico()
        {
            InitializeComponent(true);
        }

        /// <summary>
        /// Stays null until assigned, and nothing in this class invokes it.
        /// </summary>
        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
    }
}
