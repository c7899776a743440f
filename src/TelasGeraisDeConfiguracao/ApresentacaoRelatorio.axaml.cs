using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Infraestrutura.DadosDoDocumento;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Framework.Enumeradores.Linguagens;
using Solribex.Apresentacao.Infraestrutura.Cores;
using Solribex.Apresentacao.Infraestrutura.Dependencia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Aplicativo.Aplicacao.Trabalho.SelecaoTrabalho.Mensagens;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoRelatorio : UserControl<ModeloApresentacaoRelatorioTrabalho, IdentidadeTrabalho, Void>
    {
        public ApresentacaoRelatorio()
        {
            InitializeComponent();
        }
    }
}
