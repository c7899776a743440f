// Stand-in for the application-settings presentation model (Configuracoes): shows the control type (fixed or
// variable rate), the motor count and the working width (the sections' widths added up); edits the
// calibration test's revolutions and RPM, product 1's name and the theoretical work speed (the speed the
// controller simulates); Salvar sends them to the controller and shows the screen's "saved" popup. A product
// name changed elsewhere shows at once.
using System.Windows.Input;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Configuracao.Instalacao.Instalacao;

public class ModeloApresentacaoConfiguracaoDoAplicativo : ModeloApresentacaoBase
{
    private readonly ControladorFertilSimulado controlador;
    private int quantidadeGirosTeste;
    private float rpmTesteMotor;
    private string nomeProduto;
    private float velocidadeTeoricaTrabalho;

    public ModeloApresentacaoConfiguracaoDoAplicativo(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        this.controlador = controlador;
        ComandoSalvar = new Comando(Salvar);
        quantidadeGirosTeste = controlador.Calibracao.GirosAlvo;
        rpmTesteMotor = controlador.Calibracao.RpmCalibracao;
        nomeProduto = controlador.Produto1.Nome;
        velocidadeTeoricaTrabalho = controlador.Sensores.VelocidadeSimulada ?? 0;
        controlador.Produto1.PropertyChanged += AoMudarProduto;
    }

    private void AoMudarProduto(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ProdutoFertil.Nome))
            NomeProduto = controlador.Produto1.Nome;
    }

    public override void Dispose() => controlador.Produto1.PropertyChanged -= AoMudarProduto;

    public string TipoControle => controlador.Comando.TaxaVariada ? "Taxa Variada" : "Taxa Fixa";

    public int QuantidadeMotores => controlador.Configuracao.Hidraulico.Motores.Count;

    public float LarguraTrabalho => controlador.LarguraTotal;

    public int QuantidadeGirosTeste { get => quantidadeGirosTeste; set => Definir(ref quantidadeGirosTeste, value); }

    public float RpmTesteMotor { get => rpmTesteMotor; set => Definir(ref rpmTesteMotor, value); }

    public string NomeProduto { get => nomeProduto; set => Definir(ref nomeProduto, value); }

    public float VelocidadeTeoricaTrabalho { get => velocidadeTeoricaTrabalho; set => Definir(ref velocidadeTeoricaTrabalho, value); }

    public ICommand ComandoSalvar { get; }

    private void Salvar()
    {
        controlador.Calibracao.GirosAlvo = QuantidadeGirosTeste;
        controlador.Calibracao.RpmCalibracao = RpmTesteMotor;
        var parametros = new ParametrosFertil();
        parametros.CopiarDe(controlador.Parametros);
        parametros.NomeProdutoP1 = NomeProduto;
        controlador.AlterarParametros(parametros);
        controlador.DefinirVelocidadeSimulada(VelocidadeTeoricaTrabalho);
        ShowPopupSalvar?.Execute(null);
    }
}
