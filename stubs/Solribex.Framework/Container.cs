// Stand-in for the Solribex container types. Registrations hand on to Microsoft.Extensions.DependencyInjection,
// which creates each type with the constructor arguments it asks for.
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Infraestrutura.Dependency
{
    /// <summary>One registration: how a service is added to a service collection.</summary>
    public sealed class ContainerRegistration
    {
        public ContainerRegistration(Type servico, Action<IServiceCollection> registrar)
        {
            Servico = servico;
            Registrar = registrar;
        }

        public Type Servico { get; }

        public Action<IServiceCollection> Registrar { get; }
    }

    /// <summary>A set of registrations that a container is built from.</summary>
    public abstract class ContainerBuilder
    {
        public abstract IEnumerable<ContainerRegistration> Registrations { get; }

        /// <summary>The provider last built by <see cref="Build"/>; screens take their models from it.</summary>
        public static IServiceProvider? Atual { get; private set; }

        public static IServiceProvider Build(params ContainerBuilder[] builders)
        {
            var servicos = new ServiceCollection();
            foreach (var registro in builders.SelectMany(b => b.Registrations))
                registro.Registrar(servicos);
            return Atual = servicos.BuildServiceProvider();
        }
    }
}

namespace Solribex.Framework.Infraestrutura.DependencyInversion
{
    /// <summary>A builder whose registrations are fixed when it is made: its own, or those of other builders.</summary>
    public class ImmutableContainerBuilder : ContainerBuilder
    {
        private readonly Func<IEnumerable<ContainerRegistration>> registros;

        public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders)
        {
            registros = () => builders.SelectMany(b => b.Registrations);
        }

        public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations)
        {
            registros = () => registrations;
        }

        public override IEnumerable<ContainerRegistration> Registrations => registros();

        public static ContainerRegistration CreateTransient<T>() where T : class
            => new(typeof(T), s => s.AddTransient<T>());

        public static ContainerRegistration CreateSingleton<T>() where T : class
            => new(typeof(T), s => s.AddSingleton<T>());

        public static ContainerRegistration CreateSingleton<TServico, T>() where TServico : class where T : class, TServico
            => new(typeof(TServico), s => s.AddSingleton<TServico, T>());
    }
}
