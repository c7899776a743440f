// Stand-in for the presentation models of the electric screens whose markup binds nothing of its model
// (static cards, splash, menus kept by the screen): the screen only needs its model type to exist.
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil
{
    public class ModeloApresentacaoConfiguracaoFertilPosicional : ModeloApresentacaoBase
    {
        public ModeloApresentacaoConfiguracaoFertilPosicional(Navegador navegador) : base(navegador) { }
    }
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo
{
    public class ModeloApresentacaoEletrico : ModeloApresentacaoBase
    {
        public ModeloApresentacaoEletrico(Navegador navegador) : base(navegador) { }
    }

    public class ModeloApresentacaoStatusEletrico : ModeloApresentacaoBase
    {
        public ModeloApresentacaoStatusEletrico(Navegador navegador) : base(navegador) { }
    }

    public class ModeloApresentacaoConfiguracaoInformacaoDoSistemaEletrico : ModeloApresentacaoBase
    {
        public ModeloApresentacaoConfiguracaoInformacaoDoSistemaEletrico(Navegador navegador) : base(navegador) { }
    }
}

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo
{
    public class ModeloApresentacaoListaDeAlarmesTaxaFixa : ModeloApresentacaoBase
    {
        public ModeloApresentacaoListaDeAlarmesTaxaFixa(Navegador navegador) : base(navegador) { }
    }

    public class ModeloApresentacaoInformacaoDoSistemaEletricoTaxaFixa : ModeloApresentacaoBase
    {
        public ModeloApresentacaoInformacaoDoSistemaEletricoTaxaFixa(Navegador navegador) : base(navegador) { }
    }
}
