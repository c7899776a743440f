// Stand-in for the start screen's presentation model: the header text and the way into the menus.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;

public class ModeloApresentacaoTelaInicialFertil : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaInicialFertil(Navegador navegador) : base(navegador)
    {
        ComandoIniciar = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuInstalar>);
    }

    public string InformacaoHeader => "Fertil";

    /// <summary>Opens the installation menu.</summary>
    public ICommand ComandoIniciar { get; }
}
