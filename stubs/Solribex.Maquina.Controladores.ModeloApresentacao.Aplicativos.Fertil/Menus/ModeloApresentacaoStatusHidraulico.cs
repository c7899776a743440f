// Stand-in for the presentation model of the hydraulic module's status screen; like its electric sibling, the
// screen uses none of its members.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

public class ModeloApresentacaoStatusHidraulico : ModeloApresentacaoBase
{
    public ModeloApresentacaoStatusHidraulico(Navegador navegador) : base(navegador)
    {
    }
}
