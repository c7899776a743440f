// Stand-in for the presentation-model assembly's own registration.
// Registers every presentation model of this assembly, so the container creates each one with the
// application models and services its constructor asks for.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Maquina.Controladores.ModeloApresentacao;

public sealed class ModeloApresentacaoFertilContainerRegistration : ImmutableContainerBuilder
{
    public ModeloApresentacaoFertilContainerRegistration() : base(Registros())
    {
    }

    private static IEnumerable<ContainerRegistration> Registros() =>
        typeof(ModeloApresentacaoBase).Assembly.GetTypes()
            .Where(t => t.IsClass && !t.IsAbstract && t.IsPublic && typeof(System.ComponentModel.INotifyPropertyChanged).IsAssignableFrom(t))
            .Select(t => new ContainerRegistration(t, s => s.AddTransient(t)));
}
