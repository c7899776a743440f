// Stand-in for the reservoir presentation model (Configuracoes): edits product 1's tank capacity and alarm
// level (kg); Salvar sends them to the controller and shows the screen's "saved" popup; a capacity or alarm
// changed elsewhere shows at once.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;

public class ModeloApresentacaoConfiguracaoDoReservatorio : ModeloApresentacaoBase
{
    private float capacidadeTanque;
    private float alarmeTanque;

    private readonly ControladorFertilSimulado controlador;

    public ModeloApresentacaoConfiguracaoDoReservatorio(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        ComandoSalvar = new Comando(Salvar);
        controlador.Produto1.PropertyChanged += AoMudarProduto;
        Ler();
    }

    private void Ler()
    {
        CapacidadeTanque = controlador.Produto1.CapacidadeKg;
        AlarmeTanque = controlador.Produto1.NivelAlarmeKg;
    }

    private void AoMudarProduto(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ProdutoFertil.CapacidadeKg) or nameof(ProdutoFertil.NivelAlarmeKg))
            Ler();
    }

    public override void Dispose() => controlador.Produto1.PropertyChanged -= AoMudarProduto;

    public float CapacidadeTanque { get => capacidadeTanque; set => Definir(ref capacidadeTanque, value); }

    public float AlarmeTanque { get => alarmeTanque; set => Definir(ref alarmeTanque, value); }

    public ICommand ComandoSalvar { get; }

    private void Salvar()
    {
        controlador.ConfigurarTanque(1, CapacidadeTanque, AlarmeTanque);
        ShowPopupSalvar?.Execute(null);
    }
}
