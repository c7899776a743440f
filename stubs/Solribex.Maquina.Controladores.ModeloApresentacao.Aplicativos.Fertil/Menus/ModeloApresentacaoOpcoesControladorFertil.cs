// Stand-in for the presentation model of the controller chooser under its Fertil name: only the Voltar
// command, which a host may replace.
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;

public class ModeloApresentacaoOpcoesControladorFertil : ModeloApresentacaoBase
{
    public ModeloApresentacaoOpcoesControladorFertil(Navegador navegador) : base(navegador)
    {
    }

    public new ICommand ComandoVoltar
    {
        get => base.ComandoVoltar;
        set => base.ComandoVoltar = value;
    }
}
