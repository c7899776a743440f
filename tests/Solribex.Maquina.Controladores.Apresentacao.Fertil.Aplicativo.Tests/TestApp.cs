/*
 * Runs the tests with the host's App on Avalonia's headless platform, using default options.
 */
using Avalonia;
using Avalonia.Headless;

[assembly: AvaloniaTestApplication(typeof(Fertil.Tests.TestApp))]

namespace Fertil.Tests;

public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<Fertil.Host.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
