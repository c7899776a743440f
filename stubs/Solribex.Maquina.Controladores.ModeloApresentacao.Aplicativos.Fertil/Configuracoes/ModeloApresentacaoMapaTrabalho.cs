// Stand-in for the shared work-map screen's presentation model.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoMapaTrabalho : ModeloApresentacaoBase
{
    public ModeloApresentacaoMapaTrabalho(Navegador navegador) : base(navegador)
    {
    }
}
