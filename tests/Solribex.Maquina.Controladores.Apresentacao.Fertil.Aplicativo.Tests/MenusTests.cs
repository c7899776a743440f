/*
 * Headless UI tests that open the host window through Hospedagem.Abrir, move through the menus by
 * tapping visible controls, executing view-model commands or pressing Escape, and check which
 * screen type the window's Content holds after each step. Every step settles the dispatcher and
 * layout first, because navigation and taps queue work that must finish before Content is read.
 * The tests depend on the window's navigation history, since Voltar and Escape return to the
 * screen shown before.
 */
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Fertil.Host;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Buttons.CardButtons;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;
using Xunit;

namespace Fertil.Tests;

public class MenusTests
{
    [AvaloniaFact]
    public void OHostComecaNaTelaInicialEMostraCadaTelaRegistrada()
    {
        var janela = Hospedagem.Abrir(JanelaPrincipal.TelaInicialPadrao);
        Assert.IsType<ApresentacaoTelaInicialFertil>(janela.Content);

        foreach (var tela in janela.Telas)
        {
            janela.Abrir(tela);
            // Navigation may queue work, so settle before checking Content.
            Assentar(janela);
            Assert.IsType(tela, janela.Content);
        }
    }

    [AvaloniaFact]
    public void OperacaoSemPlanoPerguntaSegueSemEleEChegaAoModuloEscolhido()
    {
        var janela = Hospedagem.Abrir(JanelaPrincipal.TelaInicialPadrao);
        Tocar<VCustomButton>(janela, b => b.Name == "BotaoIniciar");
        Assert.IsType<ApresentacaoTelaSelecaoMenuInstalar>(janela.Content);

        // No plan loaded: Operação asks first, and "Não" goes on without one.
        Tocar<VCustomButton>(janela, b => b.VText == LanguageResourcesFertil.TelaSelecaoMenuInstalarOperacao);
        Assert.IsType<ApresentacaoTelaSelecaoMenuInstalar>(janela.Content);
        Tocar<VButton>(janela, b => b.VText == LanguageResourcesFertil.OperacaoPopUpDoseNao);
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoOperacaoFertil>(janela.Content);

        Tocar<VCustomButton>(janela, b => b.Name == "BotaoCalibracao");
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil>(janela.Content);
        // Voltar steps back one screen, to the Operação selection reached before Calibração.
        Tocar<VTextButtonWithLeftIcon>(janela, b => b.VText == "Voltar");
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoOperacaoFertil>(janela.Content);

        Tocar<VCustomButton>(janela, b => b.Name == "BotaoAplicacao");
        Assert.IsType<ApresentacaoOpcoesControlador>(janela.Content);
        Tocar<VCardController>(janela, c => c.Name == "VccCardFertilEletrico");
        Assert.IsType<ApresentacaoSeletorFertilEletricoMapas>(janela.Content);
    }

    [AvaloniaFact]
    public void CadaComandoDosMenusAbreUmaTelaRegistrada()
    {
        var janela = Hospedagem.Abrir(JanelaPrincipal.TelaInicialPadrao);
        // Takes every Control type in the application assembly from the .TelasMenus or .Views
        // namespaces, plus ApresentacaoOpcoesControlador.
        var menus = typeof(ApresentacaoOpcoesControlador).Assembly.GetTypes().Where(t => typeof(Control).IsAssignableFrom(t)
            && (t.Namespace!.EndsWith(".TelasMenus") || t.Namespace.EndsWith(".Views") || t == typeof(ApresentacaoOpcoesControlador)));
        foreach (var menu in menus)
        {
            // Built from the window's container so that constructor dependencies resolve; the test
            // then needs the constructor to have set a DataContext.
            janela.Content = (Control)ActivatorUtilities.CreateInstance(janela.Servicos, menu);
            var modelo = ((Control)janela.Content!).DataContext!;
            foreach (var comando in modelo.GetType().GetProperties().Where(p => p.PropertyType == typeof(System.Windows.Input.ICommand)))
            {
                var aberto = janela.Content;
                var executar = (System.Windows.Input.ICommand?)comando.GetValue(modelo);
                // Skips commands that are null or cannot run now, and any whose name contains
                // "Voltar", which step back instead of opening a new screen.
                if (executar == null || !executar.CanExecute(null) || comando.Name.Contains("Voltar"))
                    continue;
                executar.Execute(null);
                Assert.NotSame(aberto, janela.Content);
                // Going back restores the menu, so every command starts from the same screen and
                // its own captured Content.
                janela.Voltar();
            }
        }
    }

    [AvaloniaFact]
    public void EscapeVoltaDeCadaTelaEATelaAbertaPeloNomeTemATelaInicialAtras()
    {
        // Opening a screen by name must still leave the initial screen behind it, which the second
        // Escape proves.
        var janela = Hospedagem.Abrir(nameof(ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil));
        Tocar<VCustomButton>(janela, b => b.VText == "Seções");
        Assert.IsType<Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes.ApresentacaoConfiguracaoSecao>(janela.Content);

        janela.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
        Assert.IsType<ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil>(janela.Content);
        janela.KeyPress(Key.Escape, RawInputModifiers.None, PhysicalKey.Escape, null);
        Assert.IsType<ApresentacaoTelaInicialFertil>(janela.Content);
    }

    private static void Tocar<T>(Window janela, Func<T, bool> qual) where T : Control
    {
        Assentar(janela);
        // First throws if no visible control matches, and that fails the test; settling beforehand
        // puts just-navigated content in the visual tree.
        janela.Tocar(janela.GetVisualDescendants().OfType<T>().First(c => c.IsEffectivelyVisible && qual(c)));
        Assentar(janela);
    }

    private static void Assentar(Window janela)
    {
        // Jobs run again after layout, because layout can queue more work on the dispatcher.
        Dispatcher.UIThread.RunJobs();
        janela.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
    }
}
