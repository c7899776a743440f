using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.ArquivarConfiguracoes.Aplicativos.Fertil;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar
{
    public partial class ApresentacaoTabelaDeDosesEletrico : 
        UserControl<ModeloApresentacaoTabelaDeDosesEletrico, Void, Void>
        
    {
        public ApresentacaoTabelaDeDosesEletrico()
        {
            this.InitializeComponent();
        }

        public Action<Configuracao.OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }


        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            ModeloApresentacao.GetParameters();
        }

    }

}
