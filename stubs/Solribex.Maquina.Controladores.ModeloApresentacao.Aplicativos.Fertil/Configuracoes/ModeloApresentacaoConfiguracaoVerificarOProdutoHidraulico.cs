// Stand-in for the presentation model of the root-level verify-the-product screen (a static layout); the screen binds none of its members.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

public class ModeloApresentacaoConfiguracaoVerificarOProdutoHidraulico : ModeloApresentacaoBase
{
    public ModeloApresentacaoConfiguracaoVerificarOProdutoHidraulico(Navegador navegador) : base(navegador)
    {
    }
}
