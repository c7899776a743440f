// Stand-in for the application-settings presentation model (Configuracoes): shows the control type, motor
// count and working width; edits the test turns, the test RPM, the product name and the theoretical speed;
// Salvar sends them to the controller and shows the screen's "saved" popup.
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;

public class ModeloApresentacaoConfiguracaoDoAplicativo : ModeloApresentacaoBase
{
    private int quantidadeGirosTeste;
    private float rpmTesteMotor;
    private string nomeProduto = "";
    private float velocidadeTeoricaTrabalho;

    public ModeloApresentacaoConfiguracaoDoAplicativo(Navegador navegador) : base(navegador)
    {
        ComandoSalvar = new Comando(Salvar);
    }

    public string TipoControle { get; private set; } = "";

    public int QuantidadeMotores { get; private set; }

    public float LarguraTrabalho { get; private set; }

    public int QuantidadeGirosTeste { get => quantidadeGirosTeste; set => Definir(ref quantidadeGirosTeste, value); }

    public float RpmTesteMotor { get => rpmTesteMotor; set => Definir(ref rpmTesteMotor, value); }

    public string NomeProduto { get => nomeProduto; set => Definir(ref nomeProduto, value); }

    public float VelocidadeTeoricaTrabalho { get => velocidadeTeoricaTrabalho; set => Definir(ref velocidadeTeoricaTrabalho, value); }

    public ICommand ComandoSalvar { get; }

    private void Salvar()
    {
        ShowPopupSalvar?.Execute(null);
    }
}
