// Stand-in for the registry (cadastro) contracts: application and app identities, the fertilizer alarm
// identities and sensors, and the alarm records the controller sends when an alarm changes.
namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao
{
    public sealed record IdentidadeTipoAplicacao(string Nome);

    public static class FabricaIdentidadeTipoAplicacao
    {
        public static IdentidadeTipoAplicacao Fertil { get; } = new("Fertil");
    }
}

namespace Solribex.Maquina.Cadastro.DominioCapacidade.Mensagens.ModuloBase.Aplicativos
{
    public sealed record IdentidadeAplicativo(string Nome);

    public static class FabricaIdentidadeAplicativo
    {
        public static IdentidadeAplicativo Spreader { get; } = new("Spreader");
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores
{
    /// <summary>The fertilizer controller's sensors an alarm can come from.</summary>
    public enum SensoresFertil
    {
        Nenhum,
        Motor,
        Tanque,
        Gps,
        Velocidade,
        Dose,
        Secao,
        Alimentacao,
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes
{
    /// <summary>Identity of an alarm kind; two identities with the same name are the same alarm.</summary>
    public sealed record IdentidadeAlarme(string Nome);

    public static class FabricaIdentidadeAlarmeFertil
    {
        public static IdentidadeAlarme BobinaMotorDesconectado { get; } = new(nameof(BobinaMotorDesconectado));
        public static IdentidadeAlarme CapacidadeDoTanqueP1 { get; } = new(nameof(CapacidadeDoTanqueP1));
        public static IdentidadeAlarme CapacidadeDoTanqueP2 { get; } = new(nameof(CapacidadeDoTanqueP2));
        public static IdentidadeAlarme CapacidadeDoTanqueP3 { get; } = new(nameof(CapacidadeDoTanqueP3));
        public static IdentidadeAlarme DoseRealAcimadoErrodaDose { get; } = new(nameof(DoseRealAcimadoErrodaDose));
        public static IdentidadeAlarme EsteiraParada { get; } = new(nameof(EsteiraParada));
        public static IdentidadeAlarme FalhaAoFecharValvula { get; } = new(nameof(FalhaAoFecharValvula));
        public static IdentidadeAlarme InstabilidadeNaCorrete { get; } = new(nameof(InstabilidadeNaCorrete));
        public static IdentidadeAlarme MotorParado { get; } = new(nameof(MotorParado));
        public static IdentidadeAlarme PerdaSinalGps { get; } = new(nameof(PerdaSinalGps));
        public static IdentidadeAlarme RpmMaximoAlcancado { get; } = new(nameof(RpmMaximoAlcancado));
        public static IdentidadeAlarme RpmMinimoAlcancado { get; } = new(nameof(RpmMinimoAlcancado));
        public static IdentidadeAlarme TanqueAbastecido { get; } = new(nameof(TanqueAbastecido));
        public static IdentidadeAlarme TuboDeAduboNaoAtivo { get; } = new(nameof(TuboDeAduboNaoAtivo));
        public static IdentidadeAlarme ValvulaSuja { get; } = new(nameof(ValvulaSuja));
        public static IdentidadeAlarme VelocidadeAngularMaxima { get; } = new(nameof(VelocidadeAngularMaxima));
        public static IdentidadeAlarme VelocidadeMaxima { get; } = new(nameof(VelocidadeMaxima));
        public static IdentidadeAlarme VelocidadeMinima { get; } = new(nameof(VelocidadeMinima));

        /// <summary>The tank-capacity alarm of product 1, 2 or 3.</summary>
        public static IdentidadeAlarme CapacidadeDoTanque(int produto) =>
            produto switch { 1 => CapacidadeDoTanqueP1, 2 => CapacidadeDoTanqueP2, _ => CapacidadeDoTanqueP3 };
    }
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados
{
    using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;

    public sealed record IdentidadeApontamentoAlarme<TSensor>(IdentidadeAlarme IdentidadeAlarme, TSensor Sensor);

    /// <summary>One alarm record: which alarm, the value the sensor read, whether it is active and when.</summary>
    public class ApontamentoAlarme<TSensor>
    {
        public ApontamentoAlarme(IdentidadeApontamentoAlarme<TSensor> identidade, float valor, bool ativo, DateTime dataHora)
        {
            Identidade = identidade;
            Valor = valor;
            Ativo = ativo;
            DataHora = dataHora;
        }

        public IdentidadeApontamentoAlarme<TSensor> Identidade { get; }

        public float Valor { get; }

        public bool Ativo { get; }

        public DateTime DataHora { get; }
    }

    /// <summary>The short form of an alarm record, sent for one-off notices.</summary>
    public sealed class ApontamentoAlarmeResumido<TSensor> : ApontamentoAlarme<TSensor>
    {
        public ApontamentoAlarmeResumido(IdentidadeApontamentoAlarme<TSensor> identidade, float valor, bool ativo, DateTime dataHora)
            : base(identidade, valor, ativo, dataHora)
        {
        }
    }
}

namespace Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme
{
    using Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados;

    /// <summary>Sent when an alarm is raised or (for the GPS signal) cleared.</summary>
    public sealed record ApontamentoAlarmeAlterada<TSensor>(ApontamentoAlarme<TSensor> ApontamentoAlarme);
}

namespace Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido
{
    using Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados;

    public sealed record ApontamentoAlarmeResumidoAlterada<TSensor>(ApontamentoAlarmeResumido<TSensor> ApontamentoAlarmeResumido);
}
