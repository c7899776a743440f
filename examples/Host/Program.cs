// The host's part: builds one container from the screens' registration and the stubs' own registrations,
// opens a 1280x800 window on the start screen (and on it the screen named by the first argument), lets a model's
// command open another registered screen, and Voltar or the Escape key go back.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Themes.Fluent;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloApresentacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Presentation.View;

namespace Fertil.Host;

public class App : Application
{
    public static string? TelaInicial { get; set; }

    public override void Initialize() => Styles.Add(new FluentTheme());

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = JanelaPrincipal.Criar(TelaInicial);
        base.OnFrameworkInitializationCompleted();
    }
}

/// <summary>The terminal's window: one screen at a time, with the screens it came from kept to go back to.</summary>
public sealed class JanelaPrincipal : Window
{
    public const string TelaInicialPadrao = "ApresentacaoTelaInicialFertil";

    private readonly Stack<Control> anteriores = new();
    private readonly Navegador navegador;

    public JanelaPrincipal(IServiceProvider servicos, IReadOnlyList<Type> telas)
    {
        Servicos = servicos;
        Telas = telas;
        Width = 1280;
        Height = 800;
        Title = "Fertil";
        navegador = (Navegador)servicos.GetService(typeof(Navegador))!;
        navegador.AbrirSolicitado += Abrir;
        navegador.VoltarSolicitado += Voltar;
    }

    public IServiceProvider Servicos { get; }

    /// <summary>The registered screens, in registration order.</summary>
    public IReadOnlyList<Type> Telas { get; }

    public static IReadOnlyList<ContainerBuilder> Registros() =>
    [
        new FrameworkContainerRegistration(),
        new ModeloApresentacaoFertilContainerRegistration(),
        new Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoFertilContainerRegistration(),
        new ApresentacaoFertilAplicativoContainerRegistration(),
    ];

    public static JanelaPrincipal Criar(string? telaInicial)
    {
        var registros = Registros();
        var telas = registros.SelectMany(r => r.Registrations).Select(r => r.Servico)
            .Where(t => typeof(Control).IsAssignableFrom(t)).Distinct().ToList();
        var janela = new JanelaPrincipal(ContainerBuilder.Build(registros.ToArray()), telas);
        ((ControladorFertilSimulado)janela.Servicos.GetService(typeof(ControladorFertilSimulado))!).IniciarRelogio();
        foreach (var nome in new[] { TelaInicialPadrao, telaInicial ?? TelaInicialPadrao }.Distinct())
            janela.Abrir(telas.FirstOrDefault(t => t.Name == nome)
                ?? throw new ArgumentException($"No registered screen is named {nome}."));
        return janela;
    }

    /// <summary>Shows the registered screen of this type, or the one bound to this presentation model.</summary>
    public void Abrir(Type modeloOuTela)
    {
        var tipo = Telas.FirstOrDefault(t => t == modeloOuTela) ?? Telas.FirstOrDefault(t => ModeloDe(t) == modeloOuTela)
            ?? throw new InvalidOperationException($"No registered screen shows {modeloOuTela.Name}.");
        if (Content is Control atual)
            anteriores.Push(atual);
        Content = (Control)Servicos.GetService(tipo)!;
    }

    /// <summary>Goes back to the screen shown before; asked by a model, only if the screen shown is that model's
    /// (a screen inside a module's frame keeps the user in the module).</summary>
    public void Voltar(object? modelo = null)
    {
        if (anteriores.Count > 0 && (modelo == null || (Content as Control)?.DataContext == modelo))
            Content = anteriores.Pop();
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        if (e.Key == Key.Escape && !e.Handled)
            navegador.Voltar();
    }

    private static Type? ModeloDe(Type tela)
    {
        for (var t = tela; t != null; t = t.BaseType)
            if (t.IsGenericType && t.Namespace == "Solribex.Apresentacao.Avalonia.Preview")
                return t.GetGenericArguments()[0];
        return null;
    }
}

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        App.TelaInicial = args.FirstOrDefault();
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
    }
}
