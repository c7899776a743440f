// Stand-in for the presentation models' common base: change notification, the Voltar command, the save
// popup a screen hands in, and the synchronization context that events from the controller are posted on.
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.ModeloApresentacao;

public abstract class ModeloApresentacaoBase : INotifyPropertyChanged, IDisposable
{
    protected ModeloApresentacaoBase(Navegador navegador)
    {
        Navegador = navegador;
        ComandoVoltar = new Comando(() => navegador.Voltar(this));
        SynchronizationContext = SynchronizationContext.Current ?? new SynchronizationContext();
    }

    public Navegador Navegador { get; }

    public ICommand ComandoVoltar { get; protected set; }

    /// <summary>Set by the screen to the command that opens its "saved" popup; run after a successful save.</summary>
    public ICommand? ShowPopupSalvar { get; set; }

    public SynchronizationContext SynchronizationContext { get; }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected bool Definir<T>(ref T campo, T valor, [CallerMemberName] string? nome = null)
    {
        if (EqualityComparer<T>.Default.Equals(campo, valor))
            return false;
        campo = valor;
        Notificar(nome);
        return true;
    }

    protected void Notificar([CallerMemberName] string? nome = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));

    public virtual void Dispose()
    {
    }
}
