// Registers the controller stand-in (one simulated controller; the host starts its clock) and the application models,
// all as singletons, so every screen talks to the same controller.
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;

public sealed class ModeloAplicacaoFertilContainerRegistration : ImmutableContainerBuilder
{
    public ModeloAplicacaoFertilContainerRegistration() : base(new[]
    {
        CreateSingleton<ControladorFertilSimulado>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorEletrico>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorHidraulico>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa>(),
        CreateSingleton<ModeloAplicacaoControladorFertilMotorPosicional>(),
    })
    {
    }
}
