// Stand-in for the Solribex control library's Preview base classes: a screen bound to its presentation model.
// The model comes from the container the host built (or from the constructor); the base makes it the
// DataContext and calls the screen's overrides at the moments their names say.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Apresentacao.Avalonia.Preview
{
    /// <summary>A change of the model that the screen is told of.</summary>
    public class ModelEventArgs : System.EventArgs
    {
        public ModelEventArgs(string? propertyName) => PropertyName = propertyName;

        public string? PropertyName { get; }
    }

    /// <summary>Finds named controls below a screen, inside dialog templates too.</summary>
    public sealed class ArvoreVisual
    {
        private readonly Control raiz;

        public ArvoreVisual(Control raiz) => this.raiz = raiz;

        public T? ObterApresentacao<T>(string nome) where T : Control
            => raiz.GetLogicalDescendants().OfType<T>().FirstOrDefault(c => c.Name == nome);
    }

    public class UserControl<TModelo> : Definitions.UserControl, IDisposable where TModelo : class
    {
        private bool conectado;

        public UserControl() : this(ObterModelo())
        {
        }

        public UserControl(TModelo modelo)
        {
            ModeloApresentacao = modelo;
            DataContext = modelo;
            if (modelo is INotifyPropertyChanged notificador)
                notificador.PropertyChanged += (s, e) => ModeloApresentacaoOnPropertyChanged(s!, new ModelEventArgs(e.PropertyName));
        }

        public TModelo ModeloApresentacao { get; }

        public TModelo Modelo => ModeloApresentacao;

        public TModelo Model => ModeloApresentacao;

        public ArvoreVisual ArvoreVisual => new(this);

        public bool ContemplarCodigoModificado { get; set; }

        protected RoutedEventArgs DefaultRoutedEventArgs { get; } = new();

        private static TModelo ObterModelo()
        {
            var servicos = ContainerBuilder.Atual;
            if (servicos == null)
                return Activator.CreateInstance<TModelo>();
            return servicos.GetService<TModelo>() ?? ActivatorUtilities.CreateInstance<TModelo>(servicos);
        }

        public virtual bool ConectarEventosApresentacao() => true;

        protected virtual void ModeloApresentacaoOnPropertyChanged(object sender, ModelEventArgs e)
        {
        }

        public virtual void AbrirTelaModelo()
        {
        }

        public virtual Task LerDados() => Task.CompletedTask;

        public virtual Task GravarDados() => Task.CompletedTask;

        public virtual Task Revitalizar() => Task.CompletedTask;

        public void CarregarPreviewComWorkspace()
        {
        }

        public Task TransicionarParaEsquerda() => Task.CompletedTask;

        /// <summary>Tells bindings on this screen that a property of it changed.</summary>
        protected void PropriedadeAlterada([CallerMemberName] string? nome = null)
            => PropriedadeDaTelaAlterada?.Invoke(this, new PropertyChangedEventArgs(nome));

        public event PropertyChangedEventHandler? PropriedadeDaTelaAlterada;

        /// <summary>Sets a property of a named control of this screen on the UI thread.</summary>
        public void RequisitarAlteracaoUi(string elementName, AvaloniaProperty property, object value, Type valueType)
        {
            var controle = this.FindControl<Control>(elementName) ?? this.GetLogicalDescendants().OfType<Control>().FirstOrDefault(c => c.Name == elementName);
            global::Avalonia.Threading.Dispatcher.UIThread.Post(() => controle?.SetValue(property, Convert.ChangeType(value, Nullable.GetUnderlyingType(valueType) ?? valueType)));
        }

        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            if (!conectado)
                conectado = ConectarEventosApresentacao();
            AbrirTelaModelo();
            _ = LerDados();
        }

        protected override void OnUnloaded(RoutedEventArgs e)
        {
            base.OnUnloaded(e);
            _ = GravarDados();
        }

        public virtual void Dispose()
        {
            if (ModeloApresentacao is IDisposable descartavel)
                descartavel.Dispose();
        }
    }

    public class UserControl<TModelo, TSessao> : UserControl<TModelo> where TModelo : class
    {
        public UserControl()
        {
        }

        public UserControl(TModelo modelo) : base(modelo)
        {
        }
    }

    public class UserControl<TModelo, TSessao, TResultado> : UserControl<TModelo, TSessao> where TModelo : class
    {
        public UserControl()
        {
        }

        public UserControl(TModelo modelo) : base(modelo)
        {
        }
    }
}

namespace Solribex.Apresentacao.Avalonia.Definitions
{
    /// <summary>The plain screen root that XAML names; <see cref="DataType"/> names the model type.</summary>
    public class UserControl : global::Avalonia.Controls.UserControl
    {
        public Type? DataType { get; set; }

        public UserControl() => RecursosSolribex.Garantir();

        protected override void OnAttachedToVisualTree(global::Avalonia.VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            PopUp.Sobreposicao.TopLevelAtual = global::Avalonia.Controls.TopLevel.GetTopLevel(this) ?? PopUp.Sobreposicao.TopLevelAtual;
        }

        protected override Type StyleKeyOverride => typeof(global::Avalonia.Controls.UserControl);
    }
}
