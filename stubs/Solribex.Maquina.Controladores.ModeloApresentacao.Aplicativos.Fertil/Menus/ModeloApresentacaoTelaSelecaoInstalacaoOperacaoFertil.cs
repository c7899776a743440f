// Stand-in for the operation menu's presentation model: Aplicação opens the controller chooser (the
// module's work screens follow from there), Calibração the calibration menu; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloPrincipalAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

public class ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil(Navegador navegador) : base(navegador)
    {
        ComandoAplicacao = new Comando(Navegador.Abrir<ModeloApresentacaoOpcoesControlador>);
        ComandoCalibracao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil>);
    }

    public ICommand ComandoAplicacao { get; }

    public ICommand ComandoCalibracao { get; }
}
