// Stand-in for the Solribex control library's attached helpers: the "activated" mark of a navigation button,
// and the lookup of the controls a control sits in.
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.VisualTree;

namespace Solribex.Apresentacao.Avalonia.Anexos
{
    public sealed class DependencyProvider
    {
        private readonly Control dono;

        public DependencyProvider(Control dono) => this.dono = dono;

        /// <summary>The nearest control of type <typeparamref name="T"/> that holds the owner.</summary>
        public bool TryGetDependency<T>([NotNullWhen(true)] out T? dependencia) where T : class
        {
            dependencia = dono.GetVisualAncestors().OfType<T>().FirstOrDefault();
            return dependencia != null;
        }
    }
}

namespace Solribex.Apresentacao.Avalonia.Buttons
{
    /// <summary>Marks a navigation button as activated (class "ativado", for styles).</summary>
    public static class NavigationButtonAttachedProperties
    {
        public static readonly AttachedProperty<bool> IsActivatedProperty =
            AvaloniaProperty.RegisterAttached<Button, bool>("IsActivated", typeof(NavigationButtonAttachedProperties));

        static NavigationButtonAttachedProperties() =>
            IsActivatedProperty.Changed.AddClassHandler<Button>((b, e) => b.Classes.Set("ativado", e.GetNewValue<bool>()));

        public static bool GetIsActivated(Button botao) => botao.GetValue(IsActivatedProperty);

        public static void SetIsActivated(Button botao, bool valor) => botao.SetValue(IsActivatedProperty, valor);
    }
}
