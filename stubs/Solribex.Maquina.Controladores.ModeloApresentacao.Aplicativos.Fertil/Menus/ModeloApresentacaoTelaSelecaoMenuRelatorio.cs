// Stand-in for the report menu's presentation model: the job's name, and Indicadores, Mapa and Lista de
// Alarmes opening the job's report, map and alarm list; Voltar goes back.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuRelatorio : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuRelatorio(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        NomeTrabalho = modeloAplicacao.Produto.Nome;
        ComandoIndicadores = new Comando(Navegador.Abrir<ModeloApresentacaoRelatorioHidraulico>);
        ComandoMapa = new Comando(Navegador.Abrir<ModeloApresentacaoMapaTrabalho>);
        ComandoAlarmes = new Comando(Navegador.Abrir<ModeloApresentacaoListaDeAlarmes>);
    }

    /// <summary>The job is named after the product it applies.</summary>
    public string NomeTrabalho { get; }

    public ICommand ComandoIndicadores { get; }

    public ICommand ComandoMapa { get; }

    public ICommand ComandoAlarmes { get; }
}
