// Stand-in for the installation menu's presentation model: Instalação, Operação (with or without a plan),
// Manutenção and Dados open their menus; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuInstalar : ModeloApresentacaoBase
{
    private bool comPlanejamento;

    public ModeloApresentacaoTelaSelecaoMenuInstalar(Navegador navegador) : base(navegador)
    {
        BtnInstalacao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil>);
        BtnOperacao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil>);
        BtnOperacaoSemPlanejamento = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil>);
        BtnManutencao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuManutencao>);
        BtnDados = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuRelatorio>);
        BtnVoltar = ComandoVoltar;
    }

    public ICommand BtnInstalacao { get; }

    public ICommand BtnOperacao { get; }

    public ICommand BtnOperacaoSemPlanejamento { get; }

    public ICommand BtnManutencao { get; }

    public ICommand BtnDados { get; }

    public ICommand BtnVoltar { get; }

    /// <summary>Whether a work plan is loaded; without one, Operação asks first.</summary>
    public bool ComPlanejamento
    {
        get => comPlanejamento;
        set => Definir(ref comPlanejamento, value);
    }
}
