// Stand-in for the system clock the menus' and module frames' headers show: the controller's time, told to
// the bindings as it moves on.
using System.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao;

public sealed class RelogioControlador : INotifyPropertyChanged
{
    private readonly ControladorFertilSimulado controlador;

    public RelogioControlador(ControladorFertilSimulado controlador)
    {
        this.controlador = controlador;
        controlador.StatusControlador.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(controlador.StatusControlador.Horario))
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataHora)));
        };
    }

    public DateTime DataHora => controlador.StatusControlador.Horario;

    public event PropertyChangedEventHandler? PropertyChanged;
}
