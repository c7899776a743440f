// Stand-in for the presentation model of the reservoir-capacity screen of products 1 to 3: each product's
// name, tank capacity and alarm level (kg). Salvar is possible once every capacity and alarm is filled in, no
// alarm above its capacity; it sends them to the controller and shows the screen's "saved" popup. Cancelar
// drops the edits and goes back. A capacity, alarm or name changed elsewhere shows at once.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Commands;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public class ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio : ModeloApresentacaoBase
{
    private string capacidadeTanque1STR = "", capacidadeTanque2STR = "", capacidadeTanque3STR = "";
    private float? capacidadeTanque1, capacidadeTanque2, capacidadeTanque3;
    private float? alarmesTanque1, alarmesTanque2, alarmesTanque3;

    public ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        Controlador = controlador;
        FormatarSalvar = new Comando(Salvar, () => PodeSalvar);
        FormatarCancelar = new Comando(Cancelar);
        foreach (var produto in controlador.Produtos)
            produto.PropertyChanged += AoMudarProduto;
        Ler();
    }

    public ControladorFertilSimulado Controlador { get; }

    public ICommand FormatarSalvar { get; }

    public ICommand FormatarCancelar { get; }

    public bool PodeSalvar => Capacidades.Zip(Alarmes).All(p => p.First.HasValue && p.Second.HasValue && p.Second <= p.First);

    public string CapacidadeTanque1STR { get => capacidadeTanque1STR; set => Definir(ref capacidadeTanque1STR, value); }
    public string CapacidadeTanque2STR { get => capacidadeTanque2STR; set => Definir(ref capacidadeTanque2STR, value); }
    public string CapacidadeTanque3STR { get => capacidadeTanque3STR; set => Definir(ref capacidadeTanque3STR, value); }

    public float? CapacidadeTanque1 { get => capacidadeTanque1; set => DefinirValor(ref capacidadeTanque1, value); }
    public float? CapacidadeTanque2 { get => capacidadeTanque2; set => DefinirValor(ref capacidadeTanque2, value); }
    public float? CapacidadeTanque3 { get => capacidadeTanque3; set => DefinirValor(ref capacidadeTanque3, value); }

    public float? AlarmesTanque1 { get => alarmesTanque1; set => DefinirValor(ref alarmesTanque1, value); }
    public float? AlarmesTanque2 { get => alarmesTanque2; set => DefinirValor(ref alarmesTanque2, value); }
    public float? AlarmesTanque3 { get => alarmesTanque3; set => DefinirValor(ref alarmesTanque3, value); }

    public string[] Nomes => [CapacidadeTanque1STR, CapacidadeTanque2STR, CapacidadeTanque3STR];

    public float?[] Capacidades => [CapacidadeTanque1, CapacidadeTanque2, CapacidadeTanque3];

    public float?[] Alarmes => [AlarmesTanque1, AlarmesTanque2, AlarmesTanque3];

    private void DefinirValor(ref float? campo, float? valor, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
    {
        if (!Definir(ref campo, valor, nome))
            return;
        Notificar(nameof(PodeSalvar));
        ((Comando)FormatarSalvar).NotificarPodeExecutar();
    }

    private void Ler()
    {
        var p = Controlador.Produtos;
        (CapacidadeTanque1STR, CapacidadeTanque2STR, CapacidadeTanque3STR) = (p[0].Nome, p[1].Nome, p[2].Nome);
        (CapacidadeTanque1, CapacidadeTanque2, CapacidadeTanque3) = (p[0].CapacidadeKg, p[1].CapacidadeKg, p[2].CapacidadeKg);
        (AlarmesTanque1, AlarmesTanque2, AlarmesTanque3) = (p[0].NivelAlarmeKg, p[1].NivelAlarmeKg, p[2].NivelAlarmeKg);
    }

    private void AoMudarProduto(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ProdutoFertil.Nome) or nameof(ProdutoFertil.CapacidadeKg) or nameof(ProdutoFertil.NivelAlarmeKg))
            Ler();
    }

    public override void Dispose()
    {
        foreach (var produto in Controlador.Produtos)
            produto.PropertyChanged -= AoMudarProduto;
    }

    private void Salvar()
    {
        new ComandoConfigurarCapacidadeDoReservatorio(this).Executar();
        ShowPopupSalvar?.Execute(null);
    }

    private void Cancelar()
    {
        Ler();
        Navegador.Voltar();
    }
}
