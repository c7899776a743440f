// Stand-in for the controller chooser's presentation model: each card opens the first screen of its module
// (1 hydraulic, 2 electric, 3 hydraulic with three products); Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloPrincipalAplicativo;

public class ModeloApresentacaoOpcoesControlador : ModeloApresentacaoBase
{
    public ModeloApresentacaoOpcoesControlador(Navegador navegador) : base(navegador)
    {
        ComandoConfiguracao1 = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoFertilHidraulico>);
        ComandoConfiguracao2 = new Comando(Navegador.Abrir<ModeloApresentacaoSeletorFertilEletricoMapas>);
        ComandoConfiguracao3 = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoFertilHidraulicoTresProdutos>);
    }

    public ICommand ComandoConfiguracao1 { get; }

    public ICommand ComandoConfiguracao2 { get; }

    public ICommand ComandoConfiguracao3 { get; }
}
