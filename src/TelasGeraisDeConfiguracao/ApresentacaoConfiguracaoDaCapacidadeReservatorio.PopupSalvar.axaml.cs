/*
 * Supplies the success popup content for the reservoir capacity setup screen, along with two path
 * icons. The data template builds a dark card with two success lines and a Close button. The
 * button's click handler first runs ComandoConfigurarCapacidadeDoReservatorio on the current
 * Modelo and then closes the dialog host named "SalvarPopUp". If anything throws, the popup stays
 * open and a separate window shows the message and the stack trace.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Commands;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao;

public partial class ApresentacaoConfiguracaoDaCapacidadeReservatorio : Solribex.Apresentacao.Avalonia.Preview.UserControl<
    ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio,
    Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador[],
    Void>
{
    // Construtor necessário para o AXAML funcionar
    public ApresentacaoConfiguracaoDaCapacidadeReservatorio()
    {
        InitializeComponent();
    }

    // Construtor com parâmetro (usado quando você cria a apresentação manualmente em C#)
    public ApresentacaoConfiguracaoDaCapacidadeReservatorio(ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio modelo) : base(modelo)
    {
        // base(modelo) runs before this body, so the base has already received the model when
        // InitializeComponent builds the AXAML content.
        InitializeComponent();
    }

    /// <summary>
    /// Parses the path data again on every call and returns a new geometry, so callers never share
    /// one instance.
    /// </summary>
    private static Geometry CriarIconeReservatorio() => StreamGeometry.Parse(
        "M50 7.14286C50 3.23661 46.7639 0 42.8577 0H33.9282C35.2673 1.78571 36.4954 3.57143 37.7234 5.35714H42.8577C43.75 5.35714 44.6423 6.25 44.6423 7.14286L44.5312 33.3705V42.8571H44.6423C44.6423 43.8616 43.75 44.6429 42.8577 44.6429H7.14233C6.13892 44.6429 5.35767 43.8616 5.35767 42.8571V7.14286C5.35767 6.25 6.13892 5.35714 7.14233 5.35714H12.1655C13.3923 3.57143 14.6204 1.78571 15.9595 0H7.14233C3.125 0 0 3.23661 0 7.14286V42.8571C0 46.875 3.125 50 7.14233 50H42.8577C46.7639 50 50 46.875 50 42.8571V7.14286Z " +
        "M39.1284 26.958L29.7705 17.2688C27.1631 14.569 22.8369 14.5689 20.2295 17.2687L10.8716 26.958C10.437 27.4073 10.0842 27.8886 9.80469 28.3901C9.14307 29.2758 8.75 30.3754 8.75 31.5667V35.5468C8.75 38.4777 11.1255 40.8537 14.0564 40.8537H35.9436C38.8745 40.8537 41.25 38.4777 41.25 35.5468V31.5667C41.25 30.3754 40.8569 29.2758 40.1953 28.3901C39.9158 27.8886 39.563 27.4073 39.1284 26.958Z " +
        "M25 12.8049C26.3806 12.8049 27.5 11.7129 27.5 10.3659C27.5 9.01882 26.3806 7.92683 25 7.92683C23.6194 7.92683 22.5 9.01882 22.5 10.3659C22.5 11.7129 23.6194 12.8049 25 12.8049Z " +
        "M33.75 4.26829C33.75 5.61533 32.6306 6.70732 31.25 6.70732C29.8694 6.70732 28.75 5.61533 28.75 4.26829C28.75 2.92126 29.8694 1.82927 31.25 1.82927C32.6306 1.82927 33.75 2.92126 33.75 4.26829Z " +
        "M18.75 6.70732C20.1306 6.70732 21.25 5.61533 21.25 4.26829C21.25 2.92126 20.1306 1.82927 18.75 1.82927C17.3694 1.82927 16.25 2.92126 16.25 4.26829C16.25 5.61533 17.3694 6.70732 18.75 6.70732Z");

    private static Geometry CriarIconeNotificacao() => StreamGeometry.Parse(
        "M45.5 13.5V16.3125C55.7656 18.4219 63.5 27.4219 63.5 38.25V40.9219C63.5 47.5312 65.8906 54 70.25 58.9219L71.2344 60.0469C72.5 61.4531 72.7812 63.2812 72.0781 64.9688C71.375 66.5156 69.6875 67.5 68 67.5H14C12.1719 67.5 10.4844 66.5156 9.78125 64.9688C9.07812 63.2812 9.35938 61.4531 10.625 60.0469L11.6094 58.9219C15.9688 54 18.5 47.5312 18.5 40.9219V38.25C18.5 27.4219 26.0938 18.4219 36.5 16.3125V13.5C36.5 11.1094 38.4688 9 41 9C43.3906 9 45.5 11.1094 45.5 13.5ZM41 81C38.6094 81 36.2188 80.1562 34.5312 78.4688C32.8438 76.7812 32 74.3906 32 72H50C50 74.3906 49.0156 76.7812 47.3281 78.4688C45.6406 80.1562 43.25 81 41 81Z");

    /// <summary>
    /// The template ignores its data item, and each time it is applied it builds a new card: a
    /// 860×257 border holding success text, the saved-settings text and the Close button.
    /// </summary>
    private IDataTemplate CriarTemplateConfiguracaoSalva()
    {
        return new FuncDataTemplate<object>((_, _) =>
        {
            // The white foreground (0xFFFFFFFF) stands out against the near-black card background
            // 0xFF101010 set below.
            var textoSucesso = new TextBlock
            {
                FontSize = 38,
                FontWeight = FontWeight.SemiBold,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 24, 0, 24),
                Text = StringsFertil.Sucesso
            };

            var textoConfiguracoesSalvas = new TextBlock
            {
                FontSize = 32,
                FontWeight = FontWeight.Normal,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 24),
                Text = StringsFertil.ConfigAppSalvas
            };

            // The pressed background is a darker cyan than the normal one, and the text stays
            // black in both states.
            var botaoFechar = new VButton
            {
                Height = 70,
                VCornerRadius = new CornerRadius(8),
                VFontSize = 32,
                VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF),
                VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
                VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
                VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
                VText = StringsFertil.Fechar,
                VTextHorizontalAlignment = HorizontalAlignment.Center,
                VTextVerticalAlignment = VerticalAlignment.Center,
                Width = 350
            };
            // The click handler does the saving. The bound command below would only close the
            // dialog.
            botaoFechar.Click += PopupSalvarFechar_OnClick;
            // ElementName makes the binding look up the control named "SalvarPopUp" in the name
            // scope and use its CloseDialogCommand.
            botaoFechar.Bind(Button.CommandProperty, new Binding("CloseDialogCommand") { ElementName = "SalvarPopUp" });

            // The children are added in reading order, so the success title comes first, then the
            // saved message, then the button.
            var painel = new StackPanel();
            painel.Children.Add(textoSucesso);
            painel.Children.Add(textoConfiguracoesSalvas);
            painel.Children.Add(botaoFechar);

            return new Border
            {
                Background = new ImmutableSolidColorBrush(0xFF101010),
                CornerRadius = new CornerRadius(12),
                Height = 257,
                Width = 860,
                Child = painel
            };
        });
    }

    /// <summary>
    /// Runs when Close is pressed. It saves first and closes afterwards, so a failed save never
    /// dismisses the popup.
    /// </summary>
    private void PopupSalvarFechar_OnClick(object sender, RoutedEventArgs e)
    {
        // Handled is set first so the routed click goes no further. In Avalonia's Button a handled
        // Click also skips the bound Command, which leaves closing to the code below.
        e.Handled = true;
        try
        {
            // When Modelo is null the save is skipped, but the popup still closes below.
            if (this.Modelo != null)
            {
                var cmd = new ComandoConfigurarCapacidadeDoReservatorio(this.Modelo);
                // Any exception from the command jumps straight to the catch, so the close call
                // below is never reached.
                cmd.Executar();
            }

            // Só tenta fechar o popup depois que der tudo certo
            var host = this.ArvoreVisual.ObterApresentacao<SalvarPopUpDialogHost>("SalvarPopUp");
            // The lookup goes by name through the visual tree. If no host is found, the
            // null-conditional call does nothing and no error is raised.
            host?.CommandToCloseDialogHost();
        }
        catch (Exception ex)
        {
            // Não fecha o popup se der erro.
            var msgBox = new Window
            {
                Title = "ERRO FATAL",
                Width = 450, Height = 300,
                Content = new ScrollViewer
                {
                    Content = new TextBlock
                    {
                        Text = $"FALHA CRÍTICA AO TENTAR SALVAR:\n\nMENSAGEM: {ex.Message}\n\nSTACKTRACE: {ex.StackTrace}",
                        TextWrapping = TextWrapping.Wrap,
                        Margin = new Thickness(10),
                        Foreground = Brushes.DarkRed
                    }
                }
            };
            // Show opens a non-modal window and returns at once. The popup stays open behind it,
            // so the user can press Close again to retry.
            msgBox.Show();
        }
    }
}
