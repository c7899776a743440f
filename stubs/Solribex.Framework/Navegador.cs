// Stand-in for the host's navigation: a model asks for the screen of another model (or for the previous
// screen), and the host, which listens here, shows it.
using System.Windows.Input;
using Solribex.Framework.Infraestrutura.DependencyInversion;

namespace Solribex.Presentation.View;

public sealed class Navegador
{
    /// <summary>Raised with the type of a presentation model (or of a screen) whose screen is to be shown.</summary>
    public event Action<Type>? AbrirSolicitado;

    /// <summary>Raised with the presentation model whose screen asks to go back, or null for the screen shown.</summary>
    public event Action<object?>? VoltarSolicitado;

    public void Abrir(Type modeloOuTela) => AbrirSolicitado?.Invoke(modeloOuTela);

    public void Abrir<T>() => Abrir(typeof(T));

    public void Voltar(object? modelo = null) => VoltarSolicitado?.Invoke(modelo);
}

/// <summary>A command that runs an action, and can be told that whether it may run has changed.</summary>
public sealed class Comando : ICommand
{
    private readonly Action<object?> executar;
    private readonly Func<object?, bool>? podeExecutar;

    public Comando(Action executar, Func<bool>? podeExecutar = null)
        : this(_ => executar(), podeExecutar == null ? null : _ => podeExecutar())
    {
    }

    public Comando(Action<object?> executar, Func<object?, bool>? podeExecutar = null)
    {
        this.executar = executar;
        this.podeExecutar = podeExecutar;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => podeExecutar?.Invoke(parameter) ?? true;

    public void Execute(object? parameter)
    {
        if (CanExecute(parameter))
            executar(parameter);
    }

    public void NotificarPodeExecutar() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}

/// <summary>The framework's own services: the navigation the host listens to.</summary>
public sealed class FrameworkContainerRegistration : ImmutableContainerBuilder
{
    public FrameworkContainerRegistration() : base(new[] { CreateSingleton<Navegador>() })
    {
    }
}
