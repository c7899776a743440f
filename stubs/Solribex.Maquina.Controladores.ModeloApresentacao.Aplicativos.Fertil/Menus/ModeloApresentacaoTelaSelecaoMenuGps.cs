// Stand-in for the GPS menu's presentation model: the antenna's configuration and its information screens;
// Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuGps : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuGps(Navegador navegador) : base(navegador)
    {
        MenuConfiguracaoAntenaCommand = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracoesGpsEletricoTaxaFixa>);
        MenuInformacaoAntenaCommand = new Comando(Navegador.Abrir<ModeloApresentacaoInformacoesGpsEletrico>);
        VoltarCommand = ComandoVoltar;
    }

    public ICommand MenuConfiguracaoAntenaCommand { get; }

    public ICommand MenuInformacaoAntenaCommand { get; }

    public ICommand VoltarCommand { get; }
}
