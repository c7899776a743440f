// Registers the controller stand-in (one simulated controller, its clock started) and the application models,
// all as singletons, so every screen talks to the same controller.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

public sealed class ModeloAplicacaoFertilContainerRegistration : ImmutableContainerBuilder
{
    public ModeloAplicacaoFertilContainerRegistration() : base(new[]
    {
        new ContainerRegistration(typeof(ControladorFertilSimulado), s => s.AddSingleton(_ =>
        {
            var controlador = new ControladorFertilSimulado();
            controlador.IniciarRelogio();
            return controlador;
        })),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorEletrico>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorHidraulico>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorPosicional>(),
    })
    {
    }
}
