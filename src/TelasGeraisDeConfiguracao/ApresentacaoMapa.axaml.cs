#nullable disable
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Mapa3DLight.Avalonia;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    /// <summary>
    /// Apresentação do mapa do trabalho no app Fértil.
    /// </summary>
    public partial class ApresentacaoMapa : UserControl<
            ModeloApresentacaoMapaTrabalho,
            IdentidadeTrabalho,
            Void>
    {
        /// <summary>
        /// Construtor da apresentação do mapa
        /// </summary>
        public ApresentacaoMapa(): base()
        {
            InitializeComponent();
        }

        /// <summary>Set by the fixed-rate configuration screen that shows this one.</summary>
        public System.Action<Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters.OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
    }
}
