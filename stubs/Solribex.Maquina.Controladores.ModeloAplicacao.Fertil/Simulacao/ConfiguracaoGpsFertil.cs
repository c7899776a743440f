// Stand-in for the controller's GPS and geometry settings: the receiver's port, antenna type and baud rate, where
// the antenna sits on the vehicle and how far behind it the implement works. The controller keeps them as sent.
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

public sealed class ConfiguracaoGpsFertil : Notificador
{
    private string porta = "/dev/ttyUSB0", tipoAntena = "Externa";
    private int taxaTransmissao = 9600;
    private float deslocamentoAntenaX, deslocamentoAntenaY, alturaAntena = 3, deslocamentoImplementoY = 2;

    public string Porta { get => porta; set => Definir(ref porta, value); }

    public string TipoAntena { get => tipoAntena; set => Definir(ref tipoAntena, value); }

    /// <summary>Baud rate of the receiver's serial link.</summary>
    public int TaxaTransmissao { get => taxaTransmissao; set => Definir(ref taxaTransmissao, value); }

    /// <summary>Antenna's lateral offset from the vehicle's centre line, in metres (right positive).</summary>
    public float DeslocamentoAntenaX { get => deslocamentoAntenaX; set => Definir(ref deslocamentoAntenaX, value); }

    /// <summary>Antenna's offset along the vehicle from its reference point, in metres (forward positive).</summary>
    public float DeslocamentoAntenaY { get => deslocamentoAntenaY; set => Definir(ref deslocamentoAntenaY, value); }

    public float AlturaAntena { get => alturaAntena; set => Definir(ref alturaAntena, value); }

    /// <summary>Distance from the antenna back to the implement's working line, in metres.</summary>
    public float DeslocamentoImplementoY { get => deslocamentoImplementoY; set => Definir(ref deslocamentoImplementoY, value); }
}
