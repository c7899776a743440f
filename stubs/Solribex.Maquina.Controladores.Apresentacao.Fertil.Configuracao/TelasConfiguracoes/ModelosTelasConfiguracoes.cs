// Stand-in for the shared machine-configuration models: each reads the controller stand-in's settings into
// editable fields, checks what the user typed when Salvar is pressed, sends it to the controller, and raises
// ReiniciarControlador when the change (sections, implement geometry) needs the controller restarted.
using System.Windows.Input;
using Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>A configuration screen's model: its fields, Salvar, and the message that tells what Salvar did.</summary>
public abstract class ModeloApresentacaoTelaConfiguracao : ModeloApresentacaoBase
{
    private string mensagem = "";

    protected ModeloApresentacaoTelaConfiguracao(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador)
    {
        Controlador = controlador;
        ComandoSalvar = new Comando(() => Salvar());
    }

    protected ControladorFertilSimulado Controlador { get; }

    public ICommand ComandoSalvar { get; }

    public string Mensagem { get => mensagem; protected set => Definir(ref mensagem, value); }

    /// <summary>Raised when a saved change needs the controller restarted.</summary>
    public event Action? ReiniciarControlador;

    /// <summary>Checks the fields and sends them; false (and the reason in <see cref="Mensagem"/>) if a field is wrong.</summary>
    public bool Salvar()
    {
        var erro = Validar();
        if (erro != null)
        {
            Mensagem = erro;
            return false;
        }
        var reiniciar = Gravar();
        Mensagem = "Configurações salvas";
        ShowPopupSalvar?.Execute(null);
        if (reiniciar)
            ReiniciarControlador?.Invoke();
        return true;
    }

    /// <summary>Fills the fields from the controller.</summary>
    public abstract void Ler();

    protected abstract string? Validar();

    /// <summary>Sends the fields to the controller; true if the controller must restart for them.</summary>
    protected abstract bool Gravar();
}

public sealed class ModeloApresentacaoConfiguracaoSecao : ModeloApresentacaoTelaConfiguracao
{
    public const int MaximoSecoes = 48;
    private int? quantidadeSecoes;
    private float? larguraSecao;
    private bool corteSecao;

    public ModeloApresentacaoConfiguracaoSecao(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador, controlador) => Ler();

    public IReadOnlyList<IdentidadeTipoControlador> Controladores { get; private set; } = [];

    public int? QuantidadeSecoes { get => quantidadeSecoes; set => Definir(ref quantidadeSecoes, value); }

    /// <summary>Width of each section, in metres.</summary>
    public float? LarguraSecao { get => larguraSecao; set => Definir(ref larguraSecao, value); }

    /// <summary>Automatic section cut on or off.</summary>
    public bool CorteSecao { get => corteSecao; set => Definir(ref corteSecao, value); }

    public void InicializarConfiguracaoSecao(IEnumerable<IdentidadeTipoControlador> controladores)
    {
        Controladores = controladores.ToList();
        Ler();
    }

    public override void Ler()
    {
        QuantidadeSecoes = Controlador.Secoes.Count;
        LarguraSecao = Controlador.Secoes.FirstOrDefault()?.Largura;
        CorteSecao = Controlador.StatusControlador.CorteSecao;
    }

    protected override string? Validar() =>
        QuantidadeSecoes is not (>= 1 and <= MaximoSecoes) ? $"Quantidade de seções: de 1 a {MaximoSecoes}"
        : LarguraSecao is not > 0 ? "Largura da seção: maior que zero"
        : null;

    protected override bool Gravar()
    {
        var secoes = Controlador.Secoes;
        var mudou = secoes.Count != QuantidadeSecoes || secoes.Any(s => s.Largura != LarguraSecao);
        while (secoes.Count > QuantidadeSecoes)
            secoes.RemoveAt(secoes.Count - 1);
        while (secoes.Count < QuantidadeSecoes)
            secoes.Add(new ConfiguracaoSecao(secoes.Count + 1, LarguraSecao!.Value));
        foreach (var secao in secoes)
            secao.Largura = LarguraSecao;
        Controlador.StatusControlador.CorteSecao = CorteSecao;
        return mudou;
    }
}

public sealed class ModeloApresentacaoConfiguracaoGps : ModeloApresentacaoTelaConfiguracao
{
    private string porta = "", tipoAntena = "";
    private int? taxaTransmissao;

    public ModeloApresentacaoConfiguracaoGps(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador, controlador) => Ler();

    public IdentidadeAplicativo? Aplicativo { get; private set; }

    public IReadOnlyList<string> TiposAntena { get; } = ["Interna", "Externa"];

    public IReadOnlyList<int> TaxasTransmissao { get; } = [4800, 9600, 19200, 38400, 57600, 115200];

    public string Porta { get => porta; set => Definir(ref porta, value); }

    public string TipoAntena { get => tipoAntena; set => Definir(ref tipoAntena, value); }

    public int? TaxaTransmissao { get => taxaTransmissao; set => Definir(ref taxaTransmissao, value); }

    public void InicializarConfiguracoesGps(IdentidadeAplicativo aplicativo)
    {
        Aplicativo = aplicativo;
        Ler();
    }

    public override void Ler()
    {
        Porta = Controlador.Gps.Porta;
        TipoAntena = Controlador.Gps.TipoAntena;
        TaxaTransmissao = Controlador.Gps.TaxaTransmissao;
    }

    protected override string? Validar() =>
        string.IsNullOrWhiteSpace(Porta) ? "Informe a porta do GPS"
        : !TiposAntena.Contains(TipoAntena) ? "Selecione o tipo da antena"
        : TaxaTransmissao is not { } taxa || !TaxasTransmissao.Contains(taxa) ? "Selecione a taxa de transmissão"
        : null;

    protected override bool Gravar()
    {
        Controlador.Gps.Porta = Porta.Trim();
        Controlador.Gps.TipoAntena = TipoAntena;
        Controlador.Gps.TaxaTransmissao = TaxaTransmissao!.Value;
        return false;
    }
}

public sealed class ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps : ModeloApresentacaoTelaConfiguracao
{
    private float? deslocamentoX, deslocamentoY, altura;

    public ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador, controlador) => Ler();

    public IdentidadeTipoControlador? TipoControlador { get; private set; }

    /// <summary>Lateral offset of the antenna, in metres (right positive).</summary>
    public float? DeslocamentoX { get => deslocamentoX; set => Definir(ref deslocamentoX, value); }

    /// <summary>Offset of the antenna along the vehicle, in metres (forward positive).</summary>
    public float? DeslocamentoY { get => deslocamentoY; set => Definir(ref deslocamentoY, value); }

    public float? Altura { get => altura; set => Definir(ref altura, value); }

    public void InicializarConfiguracaoDeslocamentoAntenaGps(IdentidadeTipoControlador tipoControlador)
    {
        TipoControlador = tipoControlador;
        Ler();
    }

    public override void Ler()
    {
        DeslocamentoX = Controlador.Gps.DeslocamentoAntenaX;
        DeslocamentoY = Controlador.Gps.DeslocamentoAntenaY;
        Altura = Controlador.Gps.AlturaAntena;
    }

    protected override string? Validar() =>
        DeslocamentoX == null || DeslocamentoY == null ? "Informe os deslocamentos da antena"
        : Altura is not >= 0 ? "Altura da antena: zero ou mais"
        : null;

    protected override bool Gravar()
    {
        Controlador.Gps.DeslocamentoAntenaX = DeslocamentoX!.Value;
        Controlador.Gps.DeslocamentoAntenaY = DeslocamentoY!.Value;
        Controlador.Gps.AlturaAntena = Altura!.Value;
        return false;
    }
}

public sealed class ModeloApresentacaoConfiguracaoDeslocamentoImplementoY : ModeloApresentacaoTelaConfiguracao
{
    private float? deslocamentoY;

    public ModeloApresentacaoConfiguracaoDeslocamentoImplementoY(Navegador navegador, ControladorFertilSimulado controlador) : base(navegador, controlador) => Ler();

    public IReadOnlyList<IdentidadeTipoControlador> Controladores { get; private set; } = [];

    /// <summary>Distance from the antenna back to the implement, in metres.</summary>
    public float? DeslocamentoY { get => deslocamentoY; set => Definir(ref deslocamentoY, value); }

    public void InicializarConfiguracaoImplemento(IEnumerable<IdentidadeTipoControlador> controladores)
    {
        Controladores = controladores.ToList();
        Ler();
    }

    public override void Ler() => DeslocamentoY = Controlador.Gps.DeslocamentoImplementoY;

    protected override string? Validar() => DeslocamentoY == null ? "Informe o deslocamento do implemento" : null;

    protected override bool Gravar()
    {
        var mudou = Controlador.Gps.DeslocamentoImplementoY != DeslocamentoY;
        Controlador.Gps.DeslocamentoImplementoY = DeslocamentoY!.Value;
        return mudou;
    }
}
