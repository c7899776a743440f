// Stand-in for the motor-maintenance presentation model: shows the controller's motor count (a motor a section),
// edits the encoder's pulses per revolution, the PID gains and the initial PWM (%); Calibrar sends them to the
// controller's motor and shows the screen's "Calibração Completa" popup.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Manutencao;

public class ModeloApresentacaoConfiguracaoMotor : ModeloApresentacaoBase
{
    private readonly ControladorFertilSimulado controlador;
    private float pulsosPorVolta;
    private float proporcional;
    private float integral;
    private float derivativa;
    private float potenciaInicialPwm;

    public ModeloApresentacaoConfiguracaoMotor(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        ComandoCalibrar = new Comando(Calibrar);
        var motor = controlador.Motor;
        (pulsosPorVolta, proporcional, integral, derivativa, potenciaInicialPwm) =
            (controlador.Produto1.PulsosPorGiro, motor.Proporcional, motor.Integral, motor.Derivativa, motor.PotenciaInicialPwm);
    }

    public int QuantidadeMotores => controlador.Configuracao.Hidraulico.Motores.Count;

    public float PulsosPorVolta { get => pulsosPorVolta; set => Definir(ref pulsosPorVolta, value); }

    public float Proporcional { get => proporcional; set => Definir(ref proporcional, value); }

    public float Integral { get => integral; set => Definir(ref integral, value); }

    public float Derivativa { get => derivativa; set => Definir(ref derivativa, value); }

    public float PotenciaInicialPwm { get => potenciaInicialPwm; set => Definir(ref potenciaInicialPwm, value); }

    public ICommand ComandoCalibrar { get; }

    private void Calibrar()
    {
        var parametros = new ParametrosFertil();
        parametros.CopiarDe(controlador.Parametros);
        parametros.PulsosPorGiroP1 = (int)MathF.Round(PulsosPorVolta);
        controlador.AlterarParametros(parametros);
        var motor = controlador.Motor;
        (motor.Proporcional, motor.Integral, motor.Derivativa, motor.PotenciaInicialPwm) = (Proporcional, Integral, Derivativa, PotenciaInicialPwm);
        ShowPopupSalvar?.Execute(null);
    }
}
