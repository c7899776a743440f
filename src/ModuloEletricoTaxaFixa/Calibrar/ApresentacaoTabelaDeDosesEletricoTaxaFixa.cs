using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using System;
using Solribex.Maquina.Controladores.Apresentacao.Aplicativos;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar
{
    public partial class ApresentacaoTabelaDeDosesEletricoTaxaFixa : UserControl<ModeloApresentacaoTabelaDeDosesEletricoTaxaFixa, Void, Void>
    {
        public ApresentacaoTabelaDeDosesEletricoTaxaFixa()
        {
            InitializeComponent(true);
        }

        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            ModeloApresentacao.GetParameters();
        }
    }
}
