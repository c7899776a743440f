// Stand-in for the reservoir presentation model (Configuracoes): edits the tank capacity and alarm level (kg);
// Salvar sends them to the controller and shows the screen's "saved" popup.
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;

public class ModeloApresentacaoConfiguracaoDoReservatorio : ModeloApresentacaoBase
{
    private float capacidadeTanque;
    private float alarmeTanque;

    public ModeloApresentacaoConfiguracaoDoReservatorio(Navegador navegador) : base(navegador)
    {
        ComandoSalvar = new Comando(Salvar);
    }

    public float CapacidadeTanque { get => capacidadeTanque; set => Definir(ref capacidadeTanque, value); }

    public float AlarmeTanque { get => alarmeTanque; set => Definir(ref alarmeTanque, value); }

    public ICommand ComandoSalvar { get; }

    private void Salvar()
    {
        ShowPopupSalvar?.Execute(null);
    }
}
