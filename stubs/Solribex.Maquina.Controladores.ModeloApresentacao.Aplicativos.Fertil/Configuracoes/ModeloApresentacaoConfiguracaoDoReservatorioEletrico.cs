// Stand-in for the presentation model of the root-level reservoir screen (a static layout); the screen binds none of its members.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

public class ModeloApresentacaoConfiguracaoDoReservatorio : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoDoReservatorio(Navegador navegador) : base(navegador)
    {
    }
}
