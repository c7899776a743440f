// Stand-in for the presentation model of the shared theoretical-dose screen, which holds only its "saved"
// popup: the screen hands in the popup (ShowPopupSalvar) and closing it goes back (ComandoVoltar).
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoDoseTeorica : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoDoseTeorica(Navegador navegador) : base(navegador)
    {
    }
}
