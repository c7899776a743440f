// Stand-in for the host application's service that the electric navigation screen calls: the equipment-state
// colour it shows.
namespace Solribex.Maquina.Apresentacao
{
    /// <summary>The host application as screens reach it.</summary>
    public static class App
    {
        public static ControladorApresentacaoAplicativo ControladorApresentacaoAplicativo { get; } = new();
    }

    public sealed class ControladorApresentacaoAplicativo
    {
        /// <summary>The colour (#RRGGBB) of the equipment-state indicator, as last set.</summary>
        public string? CorEstadoEquipamento { get; private set; }

        public event Action<string>? EstadoEquipamentoAlterado;

        public void AlterarEstadoEquipamento(string cor)
        {
            CorEstadoEquipamento = cor;
            EstadoEquipamentoAlterado?.Invoke(cor);
        }
    }
}
