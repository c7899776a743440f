// Stand-in for namespaces of the unavailable assemblies: imported by the screens (application-model namespaces) but nothing taken from them: each namespace only needs to exist.
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Aplicativo.Aplicacao.Trabalho.SelecaoTrabalho.Mensagens { internal static class Vazio { } }
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Compartilhada { internal static class Vazio { } }
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Configuracao { internal static class Vazio { } }
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModuloEletricoAplicativo { internal static class Vazio { } }
