// Stand-in for the maintenance menu's presentation model: the motor's configuration screen (the positional
// motor and the depth sensor have none here); Voltar goes back. The "electronics disconnected" overlay shows
// while no controller answers.
using System.ComponentModel;
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Manutencao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;

public class ModeloApresentacaoTelaSelecaoMenuManutencao : ModeloApresentacaoBase
{
    public ModeloApresentacaoTelaSelecaoMenuManutencao(Navegador navegador, ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao) : base(navegador)
    {
        Visible = new ControladorConectado(modeloAplicacao);
        OnType1Manutencao = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoMotor>);
        OnType2Manutencao = new Comando(Navegador.Abrir<ModeloApresentacaoConfiguracaoMotor>);
        OnType3Manutencao = new Comando(() => { }, () => false);
        OnClickVoltarButton = ComandoVoltar;
    }

    public ICommand OnType1Manutencao { get; }

    public ICommand OnType2Manutencao { get; }

    public ICommand OnType3Manutencao { get; }

    public ICommand OnClickVoltarButton { get; }

    public bool VisibleType1Manutencao => true;

    public bool VisibleType2Manutencao => false;

    /// <summary>Whether the controller answers (<c>Value</c>).</summary>
    public ControladorConectado Visible { get; }
}

public sealed class ControladorConectado : INotifyPropertyChanged
{
    private readonly ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao;

    public ControladorConectado(ModeloAplicacaoControladorFertilMotorHidraulico modeloAplicacao)
    {
        this.modeloAplicacao = modeloAplicacao;
        modeloAplicacao.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(modeloAplicacao.Controlador))
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        };
    }

    public bool Value => modeloAplicacao.Controlador != null;

    public event PropertyChangedEventHandler? PropertyChanged;
}
