// Stand-in for the motor-maintenance presentation model: shows the motor (section) count, edits the pulses per
// revolution, the PID gains and the initial PWM; Calibrar sends them to the controller and shows the screen's
// "Calibração Completa" popup.
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Manutencao;

public class ModeloApresentacaoConfiguracaoMotor : ModeloApresentacaoBase
{
    private float pulsosPorVolta;
    private float proporcional;
    private float integral;
    private float derivativa;
    private float potenciaInicialPwm;

    public ModeloApresentacaoConfiguracaoMotor(Navegador navegador) : base(navegador)
    {
        ComandoCalibrar = new Comando(Calibrar);
    }

    public int QuantidadeMotores { get; private set; }

    public float PulsosPorVolta { get => pulsosPorVolta; set => Definir(ref pulsosPorVolta, value); }

    public float Proporcional { get => proporcional; set => Definir(ref proporcional, value); }

    public float Integral { get => integral; set => Definir(ref integral, value); }

    public float Derivativa { get => derivativa; set => Definir(ref derivativa, value); }

    public float PotenciaInicialPwm { get => potenciaInicialPwm; set => Definir(ref potenciaInicialPwm, value); }

    public ICommand ComandoCalibrar { get; }

    private void Calibrar()
    {
        ShowPopupSalvar?.Execute(null);
    }
}
