using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao;

public partial class ApresentacaoDoseTeorica : UserControl<ModeloApresentacaoConfiguracaoDoseTeorica, Tuple<IdentidadeTipoControlador, IdentidadeTrabalho>, Void>
{
}
