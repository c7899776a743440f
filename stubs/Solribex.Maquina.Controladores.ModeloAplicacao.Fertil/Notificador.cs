// Stand-in support: change notification shared by the application models and the controller stand-in's state.
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Solribex.Maquina.Controladores.ModeloAplicacao;

public abstract class Notificador : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>Sets a field and tells of the change, and of the change of a property derived from it.</summary>
    protected bool Definir<T>(ref T campo, T valor, string? derivada = null, [CallerMemberName] string? nome = null)
    {
        if (EqualityComparer<T>.Default.Equals(campo, valor))
            return false;
        campo = valor;
        Notificar(nome);
        if (derivada != null)
            Notificar(derivada);
        return true;
    }

    protected void Notificar([CallerMemberName] string? nome = null)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));
}

/// <summary>One section of the implement: its width, whether it applies, and its own automatic cut.</summary>
public sealed class ConfiguracaoSecao : Notificador
{
    private bool ativo = true;
    private bool selecionado;
    private bool corteAutomatico = true;
    private float? largura;

    public ConfiguracaoSecao(int numeroSecao, float largura)
    {
        NumeroSecao = numeroSecao;
        this.largura = largura;
    }

    public int NumeroSecao { get; }

    public string Nome => $"S{NumeroSecao}";

    /// <summary>Width in metres.</summary>
    public float? Largura { get => largura; set => Definir(ref largura, value); }

    public bool Ativo { get => ativo; set => Definir(ref ativo, value); }

    public bool Selecionado { get => selecionado; set => Definir(ref selecionado, value); }

    public bool CorteAutomatico { get => corteAutomatico; set => Definir(ref corteAutomatico, value); }
}
