// Stand-in for the application's equipment-state rule: from "the machine moves" and "work is being recorded",
// the state the navigation screen colours its indicator by.
namespace Solribex.Maquina.Controladores.ModeloApresentacao.Mensagens.EnumeradoresAplicativo;

public enum DoidosEstado
{
    EquipamentoParado,
    EquipamentoRodandoSemGravar,
    GravarDados,
    GravarDadosPausado,
    TanqueDescarregando,
    ErroGravacaoOuDescarregando
}

public static class DoidosEstadosConverter
{
    public static DoidosEstado Convert(bool velocidadeRodando, bool gravando) => (velocidadeRodando, gravando) switch
    {
        (true, true) => DoidosEstado.GravarDados,
        (false, true) => DoidosEstado.GravarDadosPausado,
        (true, false) => DoidosEstado.EquipamentoRodandoSemGravar,
        _ => DoidosEstado.EquipamentoParado
    };
}
