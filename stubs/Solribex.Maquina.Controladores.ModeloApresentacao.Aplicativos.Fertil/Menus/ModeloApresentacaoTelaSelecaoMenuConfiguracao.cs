// Stand-in for the configuration menu's presentation model: Operação, Configuração and Manutenção open their
// menus, the dose dialog's "Não" the theoretical-dose screen; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuConfiguracao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuConfiguracao(Navegador navegador) : base(navegador)
    {
        BtnOperacao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoOperacaoFertil>);
        BtnConfiguracao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoInstalacaoInstalacaoFertil>);
        BtnManutencao = new Comando(Navegador.Abrir<ModeloApresentacaoTelaSelecaoMenuManutencao>);
        BtnDoseTeorica = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoDoseTeoricaEletrico>);
        BtnVoltar = ComandoVoltar;
    }

    public ICommand BtnOperacao { get; }

    public ICommand BtnConfiguracao { get; }

    public ICommand BtnManutencao { get; }

    public ICommand BtnDoseTeorica { get; }

    public ICommand BtnVoltar { get; }
}
