// Stand-in support: opens a shared configuration screen (sections, GPS, antenna and implement displacement).
// Their models live in the configuration module, which is built on this assembly, so they are named here
// and looked up when the command runs.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

internal static class TelasConfiguracoes
{
    public static Action Abrir(Navegador navegador, string modelo) => () => navegador.Abrir(Type.GetType(
        "Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes." + modelo
        + ", Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao", throwOnError: true)!);
}
