// Stand-in for the presentation model of the hydraulic volume test: the motor turns the given number of
// revolutions at the given RPM into a container, and the screen shows the volume (kg) that left the tank,
// revolutions turned times the product's kg per revolution.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

public class ModeloApresentacaoTesteVolumeHidraulico : ModeloApresentacaoBase
{
    private int quantidadeGiros = 50;
    private float rpmTeste = 60;

    public ModeloApresentacaoTesteVolumeHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorHidraulico = modeloAplicacao;
        ComandoIniciarTeste = new Comando(() => modeloAplicacao.Simulador.IniciarCalibracao(RpmTeste, QuantidadeGiros));
        ComandoPararTeste = new Comando(modeloAplicacao.Simulador.PararCalibracao);
        modeloAplicacao.Valores.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(modeloAplicacao.Valores.GirosContados))
                Notificar(nameof(Volume));
        };
    }

    public ModeloAplicacaoControladorFertilMotorHidraulico ModeloAplicacaoControladorFertilMotorHidraulico { get; }

    public int QuantidadeGiros
    {
        get => quantidadeGiros;
        set => Definir(ref quantidadeGiros, Math.Max(1, value));
    }

    public float RpmTeste
    {
        get => rpmTeste;
        set => Definir(ref rpmTeste, Math.Max(1, value));
    }

    /// <summary>Kg delivered so far in this test.</summary>
    public float Volume => (float)(ModeloAplicacaoControladorFertilMotorHidraulico.Valores.GirosContados
        * ModeloAplicacaoControladorFertilMotorHidraulico.Produto.KgPorGiro);

    public ICommand ComandoIniciarTeste { get; }

    public ICommand ComandoPararTeste { get; }
}
