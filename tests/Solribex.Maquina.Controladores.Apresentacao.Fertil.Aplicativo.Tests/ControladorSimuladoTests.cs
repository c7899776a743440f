/*
 * Exercises the simulated fertilizer controller with no screen at all. Each test builds a
 * ControladorFertilSimulado, issues commands and steps simulated time through Avancar. It then
 * checks motor, sensor, tank, calibration and alarm state against figures worked out by hand.
 */
using Avalonia.Headless.XUnit;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Xunit;

namespace Fertil.Tests;

public class ControladorSimuladoTests
{
    private static readonly TimeSpan Segundo = TimeSpan.FromSeconds(1);

    /// <summary>On, 4 sections of 3 m, 10 km/h, 100 kg/ha, 0.5 kg per revolution: 20 kg/min, 40 RPM.</summary>
    private static ControladorFertilSimulado Trabalhando()
    {
        var c = new ControladorFertilSimulado();
        c.ComandarDose(100);
        c.DefinirVelocidadeSimulada(10);
        c.Ligar(true);
        return c;
    }

    [AvaloniaFact]
    public void RpmSegueDoseVelocidadeELarguraEOTanqueEsvazia()
    {
        var c = Trabalhando();
        // The 4 sections give 12 m of width, and at 10 km/h (about 166.7 m/min) that covers 2000
        // m², or 0.2 ha, per minute. At 100 kg/ha that is 20 kg/min, and 20 divided by 0.5 kg per
        // revolution gives 40.
        Assert.Equal(40, c.Motor.RpmComandado, 3);

        for (var i = 0; i < 60; i++)
            c.Avancar(Segundo);

        Assert.Equal(40, c.Motor.RpmReal, 3);
        Assert.Equal(100, c.Sensores.DoseRealUm, 1);
        // One simulated minute at 20 kg/min takes the tank from 1000 down to 980 kg.
        Assert.Equal(980, c.Produto1.QuantidadeKg, 1);
        Assert.Equal(0.2f, c.Indicadores.AreaTrabalhada.Value, 3);

        // With one section off, 9 m of the 12 m remain, so the commanded RPM becomes 40 × 9 / 12 =
        // 30.
        c.AlterarStatusSecao(c.Secoes[0]);
        Assert.Equal(30, c.Motor.RpmComandado, 3);
    }

    [AvaloniaFact]
    public void TesteRpmMaximoDaORpmMaisAltaAlcancada()
    {
        var c = new ControladorFertilSimulado();
        c.IniciarTesteRpm();
        c.Avancar(TimeSpan.FromSeconds(0.5));
        c.Avancar(TimeSpan.FromSeconds(0.5));

        // Stopping returns the highest RPM reached over the two half-second steps. It also writes
        // that value as product 1's upper RPM limit.
        Assert.Equal(100, c.PararTesteRpm(), 3);
        Assert.Equal(100, c.Parametros.RpmLimiteMaximoP1!.Value, 3);
    }

    [AvaloniaFact]
    public void CalibracaoCalculaKgPorGiroDoPesoInformado()
    {
        var c = new ControladorFertilSimulado();
        var finalizou = false;
        c.CalibracaoFinalizada += (_, _) => finalizou = true;
        c.IniciarCalibracao(60, 10);
        for (var i = 0; i < 10; i++)
            c.Avancar(Segundo);

        Assert.True(finalizou);
        // 6 kg at 0.6 kg per revolution means 10 revolutions were counted. That matches 60 per
        // minute held over the 10 one-second steps, after which the finished event has fired.
        Assert.Equal(0.6f, c.FinalizarCalibracao(6), 3);
        Assert.Equal(0.6f, c.Produto1.KgPorGiro, 3);
    }

    [AvaloniaFact]
    public void AlarmeDeTanqueSobeComONivelENaoPassaDaCapacidadeAoAbastecer()
    {
        var c = Trabalhando();
        var alarmes = new List<IdentidadeAlarme>();
        c.AlarmeAlterado += a => alarmes.Add(a.ApontamentoAlarme.Identidade.IdentidadeAlarme);
        c.ConfigurarTanque(1, 1000, 990);
        Assert.Empty(c.AlarmesAtivos);

        for (var i = 0; i < 60; i++)
            c.Avancar(Segundo);

        Assert.Equal([FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1], alarmes);
        Assert.Single(c.ListaAlarmes);

        // Only the 20 kg missing up to the 1000 kg capacity fit, so 20 of the 500 asked is
        // returned. The alarm then leaves the active set but stays in the history list.
        Assert.Equal(20, c.Abastecer(1, 500), 1);
        Assert.Equal(1000, c.Produto1.QuantidadeKg, 3);
        Assert.Empty(c.AlarmesAtivos);
        Assert.Single(c.ListaAlarmes);
    }
}
