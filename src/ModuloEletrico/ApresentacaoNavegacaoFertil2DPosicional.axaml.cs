/*
 * Code-behind for an Avalonia view over a positional fertilizer motor model: it turns incoming
 * alarm reports into notification popups, keeps the menus and two panels from being open together,
 * and cycles the indicator pages. Alarm handling runs on the UI thread and keeps references to the
 * GPS-loss and motor-stopped popups so that later events or the power button can close them.
 * Opening a menu restarts a close timer whose tick hides both menus, and a separate timer turns
 * menus back on in the application model. Section buttons pass a manual status change to the
 * application model and, when section cut is active, also run its cut command.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Controls.Presenters;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;

public partial class ApresentacaoNavegacaoFertil2DPosicional :
    Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoNavegacaoPosicional, Collection<Tuple<TypeOfCommand, ICommand>>, Void>
{
    #region Eventos

    /// <summary>
    /// Mostrar popup de notificação para o alarme disparado
    /// </summary>
    /// <param name="alarme">Alarme disparado pela aplicação</param>
    private void ShowPopupAlarmeResumido(
        ApontamentoAlarmeResumidoAlterada<SensoresFertil> alarme)
    {
        // Alarm reports may come from a non-UI thread, so the popups are created synchronously on
        // the UI thread. Each alarm identity maps to one title, message and severity, and
        // identities not listed show nothing.
        Dispatcher.UIThread.Invoke(() =>
        {
            if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TanqueAbastecido)
            {
                // If the string parses to a NotificationType, the completion message uses that
                // type. Otherwise it falls back to an Information popup with the shorter text.
                if (Enum.TryParse("Alarme", out NotificationType alarmeType))
                {
                    manager?.Show(new Notification(StringsFertil.TanqueExclamacao, StringsFertil.AbastecimentoDoTanqueDoProdutoConcluido, alarmeType, popupExpiration));
                }
                else
                {
                    manager?.Show(new Notification(StringsFertil.TanqueExclamacao, StringsFertil.TanqueAbastecido, NotificationType.Information, popupExpiration));
                }
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.DoseRealAcimadoErrodaDose)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.ValorDaDoseForaDaConfiguracao, NotificationType.Warning, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.PerdaSinalGps)
            {
                // A Valor of 0 means the signal is lost. Any other value is treated as the signal
                // coming back.
                if (alarme.ApontamentoAlarmeResumido.Valor == 0)
                {
                    // The zero expiration is passed instead of popupExpiration, and the returned
                    // popup is stored so the recovery report can close it.
                    popupPerdidaSinhalGps = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.PerdaDeSinalGPS, NotificationType.Error, TimeSpan.Zero));
                }
                else
                {
                    if (popupPerdidaSinhalGps != null)
                    {
                        // The field is cleared after closing so a repeated recovery report does
                        // not try to close the same popup twice.
                        manager?.ClosePopup(popupPerdidaSinhalGps);
                        popupPerdidaSinhalGps = null;
                    }
                }
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.RpmMaximoAlcancado )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMaximoAtingido, NotificationType.Error, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.MotorParado)
            {
                // Any motor-stopped popup that is still open is closed first, so repeated alarms
                // leave only one such popup on screen.
                if (popupMotorParado is {IsClosed: false})
                {
                    popupMotorParado.Close();
                }
                // The new popup lasts 60 seconds and is stored so that turning the power button
                // off can dismiss it early.
                popupMotorParado = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.MotorParadoVerifiqueImediatamente, NotificationType.Error, TimeSpan.FromSeconds(60)));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1 )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AlarmeNivelDoTanqueAtingidoProduto1, NotificationType.Error, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP2 )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AlarmeNivelDoTanqueAtingidoProduto2, NotificationType.Error, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP3 )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AlarmeNivelDoTanqueAtingidoProduto3, NotificationType.Error, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.InstabilidadeNaCorrete )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.InstabilidadeNaCorrenteEletrica, NotificationType.Warning, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.RpmMinimoAlcancado )
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMinimoAtingido, NotificationType.Warning, popupExpiration));
            }
            else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TuboDeAduboNaoAtivo)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.TuboDeAduboNaoAtivo, NotificationType.Warning, popupExpiration));
            }
        });
    }

    private void MenuVistaExpander_OnExpanded(object? sender, EventArgs e)
    {
        // Only one of the two top menus stays expanded at a time. The close countdown restarts on
        // each expansion.
        ExpanderSupEsquerdo.IsExpanded = false;

        RestarCloseTimer();
    }

    private void ExpanderSupEsquerdo_OnExpanded(object? sender, EventArgs e)
    {
        // Expanding the upper-left menu collapses the view menu and both info panels.
        MenuVistaExpander.IsExpanded = false;
        Panel1.IsExpanded = false;
        Panel2.IsExpanded = false;

        RestarCloseTimer();
    }

    #endregion

    #region Metodos privados

    /// <summary>
    /// E importante para na interacao do usuario com os menus o timer tem que e
    /// parado de contar e recontado o tempo
    /// </summary>
    private void RestarCloseTimer()
    {
        // Stopping before starting restarts the countdown from now rather than keeping the time
        // already elapsed.
        closeMenuTimer.Stop();
        closeMenuTimer.Start();
    }

    /// <summary>
    /// Timer que reativa os menus
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnActivateMenusTick(object? sender, EventArgs e)
    {
        // The timer stops itself before enabling the menus, so it fires once per start.
        activateMenus.Stop();
        ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.MenuEnabled = true;
   }

    /// <summary>
    /// Timer que fecha os menus
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnCloseMenuTimerTick(object? sender, EventArgs e)
    {
        // Clears the display flags for both menus, and each flag is written only when it is set.
        if (ExibirMenuVista)
        {
            ExibirMenuVista = false;
        }

        if (ExibirMenuSupEsquerdo)
        {
            ExibirMenuSupEsquerdo = false;
        }
    }

    private void ButtonPower_OnClick(object? sender, RoutedEventArgs e)
    {
        // The popup closes only when the clicked button is now unchecked (power off) and a
        // motor-stopped popup is still open.
        if(sender is VStatusButton {VIsChecked: false} && popupMotorParado is {IsClosed: false})
        {
            popupMotorParado.Close();
        }
    }

    private async void ButtonSecao_OnClick(object? sender, RoutedEventArgs e)
    {
        // The section to change comes from the button's DataContext. Clicks from other senders are
        // ignored.
        if(sender is not VStatusButton {DataContext: ConfiguracaoSecao configuracaoSecao}) return;

        // If the application model rejects the manual change, the cut command is skipped.
        if(!await ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.AlterarStatusSecaoManual(configuracaoSecao)) return;

        // The null-conditional chain makes a missing controller or status count as section cut
        // being off.
        if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.Controlador?.StatusControlador?.CorteSecao == true)
        {
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.ComandoAlterarCorteSecaoSecao.Execute(configuracaoSecao);
        }
    }

    private void AtualizarTitulo()
    {
        // Indices 0 and 1 share the same title. Any other index leaves the current title
        // unchanged.
        switch (Paginas.SelectedIndex)
        {
            case 0:
                Panel2.VTitleText = StringsFertil.Doses;
                break;
            case 1:
                Panel2.VTitleText = StringsFertil.Doses;
                break;
            case 2:
                Panel2.VTitleText = StringsFertil.Tanque;
                break;
        }
    }

    private void AlterarInfoProxPaginaIndicadores_OnClick(object? sender, RoutedEventArgs e)
    {
        var count = Paginas.Items.Count;
        
        // With no pages there is nothing to select, and the title is not updated.
        if (count == 0) return;

        var currentIndex = Paginas.SelectedIndex;
        var next = currentIndex + 1;

        // Wraps around. For example, with 3 pages and index 2, next is 3, which is at least 3, so
        // selection goes back to 0. With nothing selected (index -1), next is 0.
        if (next >= count)
        {
            Paginas.SelectedIndex = 0;
        }
        else
        {
            Paginas.SelectedIndex = next;
        }

        AtualizarTitulo();
    }

    private void Panel1_Expanded(object? sender, RoutedEventArgs e)
    {
        // Expanding one panel hides the other so they never appear expanded side by side.
        Panel2.IsVisible = false;
    }

    private void Panel1_Unexpanded(object? sender, RoutedEventArgs e)
    {
        Panel2.IsVisible = true;
    }
    
    private void Panel2_Expanded(object? sender, RoutedEventArgs e)
    {
        Panel1.IsVisible = false;
    }
    private void Panel2_Unexpanded(object? sender, RoutedEventArgs e)
    {
        // Collapsing Panel2 also shows the view-menu expander again, along with Panel1.
        Panel1.IsVisible = true;
        MenuVistaExpander.IsVisible = true;
    }

#endregion
}
