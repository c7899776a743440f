// Stand-in for the configuration module's two menu enums: the screens a configuration frame can show. The first
// serves the electric and hydraulic frames, the second (in .Converters) the fixed-rate frame.
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao
{
    public enum OpcoesDeMenuTelas
    {
        SemTela,
        MenuPrincipal,
        MenuCalibracaoPorPeso,
        MenuCalibracaoPorVazao,
        ApresentacaoConfiguracaoFertil,
        ApresentacaoControlador,
        ConfiguracaoAplicativo,
        ConfigTanque,
        PublicoAlvo,
        DoseTeorica,
        RPMMaximo,
        CalibracaoSensor,
        MotorBomba,
        Alarmes,
        AlarmesEnviado,
        TelaHidraulicoConfiguracaoMotor,
        TelaHidraulicoListaDeAlarmes,
        TelaHidraulicoRPMMaximo,
        TelaHidraulicoTabelaDeDoses,
        TelaHidraulicoTeateVolume,
        TelaHidraulicoTesteCalibracao,
        TelaHidraulicoTrabalho,
    }
}

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters
{
    public enum OpcoesDeMenuTelas
    {
        Nenhum,
        MENU_SISTEMA,
        Sistema,
        SistemaInformacao,
        Motor,
        Dose,
        Veiculo,
        Operacao,
        OperacaoAlarmes,
        CalibrarRPMMaximoMotor,
        CalibrarTabelaDosagem,
        CalibrarTesteCalibracao,
        DadosModoMapaGps,
        DadosModoRelatorioAutomatico,
        GPSConfiguracoes,
        GPSDeslocamentoAntena,
        GPSDeslocamentoImplemento,
        GPSInformacoes,
        // The names the fixed-rate configuration's menu buttons use for the pages above (same values).
        FuncaoShowScreenConfiguracao = Nenhum,
        FuncaoShowScreenConfiguracaoAlarmes = OperacaoAlarmes,
        FuncaoShowScreenConfiguracaoBarradeForca = Operacao,
        FuncaoShowScreenConfiguracaoCalibrarSistemaDoseTaxaFixa = Dose,
        FuncaoShowScreenConfiguracaoCalibrarSistemaEspecificoAplicacao = CalibrarRPMMaximoMotor,
        FuncaoShowScreenConfiguracaoCalibrarSistemaVeiculo = Veiculo,
        FuncaoShowScreenConfiguracaoDados = DadosModoRelatorioAutomatico,
        FuncaoShowScreenConfiguracaoGPSConfiguracao = GPSInformacoes,
        FuncaoShowScreenConfiguracaoMapaTaxaFixa = DadosModoMapaGps,
        FuncaoShowScreenConfiguracaoMotor = Motor,
        FuncaoShowScreenConfiguracaoSistemaNR = Sistema,
    }
}

// Imported by the screens but nothing taken from it: the namespace only needs to exist.
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil { internal static class Vazio { } }
