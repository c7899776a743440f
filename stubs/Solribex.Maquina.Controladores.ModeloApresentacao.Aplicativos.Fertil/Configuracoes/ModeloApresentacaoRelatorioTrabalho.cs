// Stand-in for the shared work-report screen's presentation model.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoRelatorioTrabalho : ModeloApresentacaoBase
{
    public ModeloApresentacaoRelatorioTrabalho(Navegador navegador) : base(navegador)
    {
    }
}
