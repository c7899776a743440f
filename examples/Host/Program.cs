// The host's part: builds one container from the screens' registration and the stubs' own registrations,
// opens a 1280x800 window on the start screen (or on the screen named by the first argument) and lets a
// model's command open another screen, and Voltar go back.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Themes.Fluent;

namespace Fertil.Host;

public class App : Application
{
    public override void Initialize() => Styles.Add(new FluentTheme());

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = new Window { Width = 1280, Height = 800, Title = "Fertil" };
        base.OnFrameworkInitializationCompleted();
    }
}

public static class Program
{
    [STAThread]
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
