// Stand-in for the presentation model of the root-level calibration-test screen (a static layout); the screen binds none of its members.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

public class ModeloApresentacaoConfiguracaoCalibracaoHidraulico : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoCalibracaoHidraulico(Navegador navegador) : base(navegador)
    {
    }
}
