// Stand-in for Solribex.Maquina.Sequenciar: the position tag a positional section button carries, and the kinds
// of device an application connects its machine handler as.
namespace Solribex.Maquina.Sequenciar
{
    /// <summary>The identity (tag uuid) of a position of the positional implement, and its number.</summary>
    public sealed record TTagnetUuidPosicao(Guid Uuid, int Posicao);

    public enum TargetDeviceType
    {
        Nenhum,
        HmiAplicativoFertil,
    }
}

// Imported by the screens but nothing taken from them: each namespace only needs to exist.
namespace Solribex.Presentation.Controls.Media { internal static class Vazio { } }
namespace Solribex.Presentation.Mapping { internal static class Vazio { } }
