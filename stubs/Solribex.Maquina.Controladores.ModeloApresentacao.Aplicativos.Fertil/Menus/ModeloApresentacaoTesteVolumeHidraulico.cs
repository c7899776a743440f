// Stand-in for the presentation model of the hydraulic volume test: the motor turns the given number of
// revolutions at the given RPM into a container, and the screen shows the volume (kg) that left the tank,
// revolutions turned times the product's kg per revolution. It starts from, and follows, the test settings the
// controller holds (saved by the application settings).
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

public class ModeloApresentacaoTesteVolumeHidraulico : ModeloApresentacaoBase
{
    private int quantidadeGiros;
    private float rpmTeste;

    public ModeloApresentacaoTesteVolumeHidraulico(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
        : base(navegador)
    {
        ModeloAplicacaoControladorFertilMotorHidraulico = modeloAplicacao;
        ComandoIniciarTeste = new Comando(() => modeloAplicacao.Simulador.IniciarCalibracao(RpmTeste, QuantidadeGiros));
        ComandoPararTeste = new Comando(modeloAplicacao.Simulador.PararCalibracao);
        var valores = modeloAplicacao.Valores;
        (quantidadeGiros, rpmTeste) = (valores.GirosAlvo, valores.RpmCalibracao);
        valores.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(valores.GirosContados))
                Notificar(nameof(Volume));
            else if (e.PropertyName == nameof(valores.GirosAlvo))
                QuantidadeGiros = valores.GirosAlvo;
            else if (e.PropertyName == nameof(valores.RpmCalibracao))
                RpmTeste = valores.RpmCalibracao;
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
