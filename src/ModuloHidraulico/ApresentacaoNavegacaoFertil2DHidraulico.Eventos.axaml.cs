/*
 * Event side of the hydraulic-module navigation screen: it turns incoming summarized fertilizer
 * alarms into on-screen notifications and routes taps, clicks and timer ticks to the presentation
 * model, the host's screen callback or other controls. Alarm popups are marshalled to the UI
 * thread, and the GPS-loss and motor-stopped popups keep handles in fields so later events can
 * close them. Most touches on the screen restart closeMenuTimer, whose tick collapses both menus.
 * The two menu expanders and the two panels also hide or collapse each other. A tap on a section
 * may first change the section-cut state and then toggles that section.
 */
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico
{
    public partial class
        ApresentacaoNavegacaoFertil2DHidraulico : UserControl<ModeloApresentacaoNavegacaoHidraulico,
            Collection<Tuple<TypeOfCommand, ICommand>>, Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Runs its body synchronously on the UI thread through Dispatcher.UIThread.Invoke, then
        /// compares the alarm identity with each FabricaIdentidadeAlarmeFertil value in turn and
        /// shows at most one notification; an identity matching none shows nothing. Every Show goes
        /// through the nullable manager, so with no manager no popup appears and the stored popup
        /// handles become null.
        /// </summary>
        private void ShowPopupAlarmeResumido(
            ApontamentoAlarmeResumidoAlterada<SensoresFertil> alarme)
        {
            Dispatcher.UIThread.Invoke(() =>
            {
                if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TanqueAbastecido)
                {
                    // The title is the same in both branches; whether the name "Alarme" parses as
                    // a NotificationType decides the message and the notification type.
                    manager?.Show(
                        Enum.TryParse("Alarme", out NotificationType notificationType)
                            ? new Notification(
                                StringsFertil.TanqueExclamacao,
                                StringsFertil.AbastecimentoDoTanqueDoProdutoConcluido, notificationType,
                                popupExpiration)
                            : new Notification(
                                StringsFertil.TanqueExclamacao, StringsFertil.TanqueAbastecido, NotificationType.Information,
                                popupExpiration)
                    );
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.DoseRealAcimadoErrodaDose)
                {
                    // Apart from the GPS-loss and motor-stopped cases, each branch shows a one-off
                    // popup with popupExpiration and keeps no handle: RpmMaximoAlcancado and the
                    // three tank-capacity alarms use Error, while DoseRealAcimadoErrodaDose,
                    // InstabilidadeNaCorrete, RpmMinimoAlcancado and TuboDeAduboNaoAtivo use
                    // Warning.
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.ValorDaDoseForaDaConfiguracao,
                        NotificationType.Warning,
                        popupExpiration));
                }else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                          FabricaIdentidadeAlarmeFertil.PerdaSinalGps)
                {
                    // Valor 0 opens a popup with a zero expiration and keeps its handle; a nonzero
                    // value closes that tracked popup and clears the field so a later 0 can open a
                    // new one. For example values 0 then 1 open and then close it, while a nonzero
                    // value with no tracked popup does nothing.
                    if (alarme.ApontamentoAlarmeResumido.Valor == 0)
                    {
                        popupPerdidaSinhalGps = manager?.Show(new Notification(
                            StringsFertil.AlarmeExclamacao,
                            StringsFertil.PerdaDeSinalGPS,
                            NotificationType.Error,
                            TimeSpan.Zero));  
                    }
                    else if (popupPerdidaSinhalGps != null)
                    {
                        manager?.ClosePopup(popupPerdidaSinhalGps);
                        popupPerdidaSinhalGps = null;
                    }
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.RpmMaximoAlcancado)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.RPMMaximoAtingido,
                        NotificationType.Error,
                        popupExpiration));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.MotorParado)
                {
                    // An open earlier motor-stopped popup is closed before the new 60-second one
                    // is shown, so repeated alarms replace the popup instead of stacking; the
                    // power-button handlers below read the same field.
                    if (popupMotorParado is { IsClosed: false })
                    {
                        popupMotorParado.Close();
                    }
                    popupMotorParado = manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.MotorParadoVerifiqueImediatamente,
                        NotificationType.Error,
                        TimeSpan.FromSeconds(60)));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.AlarmeNivelDoTanqueAtingidoProduto1,
                        NotificationType.Error,
                        popupExpiration));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP2)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.AlarmeNivelDoTanqueAtingidoProduto2,
                        NotificationType.Error,
                        popupExpiration));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP3)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.AlarmeNivelDoTanqueAtingidoProduto3,
                        NotificationType.Error,
                        popupExpiration));
                }else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.InstabilidadeNaCorrete)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.InstabilidadeNaCorrenteEletrica,
                        NotificationType.Warning,
                        popupExpiration));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.RpmMinimoAlcancado)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.RPMMinimoAtingido,
                        NotificationType.Warning,
                        popupExpiration));
                }
                else if (alarme.ApontamentoAlarmeResumido.Identidade.IdentidadeAlarme ==
                         FabricaIdentidadeAlarmeFertil.TuboDeAduboNaoAtivo)
                {
                    manager?.Show(new Notification(
                        StringsFertil.AlarmeExclamacao,
                        StringsFertil.TuboDeAduboNaoAtivo,
                        NotificationType.Warning,
                        popupExpiration));
                }
            });
        }

        /// <summary>Set by the module frame: the screen this one asks for (configuration, tank, data).</summary>
        public Action<TiposTelas>? ShowScreenAction { get; set; }

        /// <summary>
        /// The three navigation taps do nothing unless the host has set ShowScreenAction.
        /// </summary>
        private void BotaoConfiguracao_OnTapped(object? sender, TappedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoConfiguracao);

        private void BotaoTanque_OnTapped(object? sender, TappedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoTanque);

        private void BotaoDados_OnTapped(object? sender, TappedEventArgs e) => ShowScreenAction?.Invoke(TiposTelas.ApresentacaoDados);

        /// <summary>
        /// The dose number 1, 2 or 3 is the command parameter; the matching dose buttons get these
        /// handlers in CriarBarraSuperior.
        /// </summary>
        private void ComandoDoseUm_Tapped(object? sender, TappedEventArgs e) => ModeloApresentacao.ComandoSelecionarDose.Execute(1);

        private void ComandoDoseDois_Tapped(object? sender, TappedEventArgs e) => ModeloApresentacao.ComandoSelecionarDose.Execute(2);

        private void ComandoDoseTres_Tapped(object? sender, TappedEventArgs e) => ModeloApresentacao.ComandoSelecionarDose.Execute(3);

        /// <summary>
        /// Taps on the information frames and indicator bars only restart the close timer, which
        /// keeps an open menu from collapsing while the screen is being touched.
        /// </summary>
        private void InformationFrame_Tapped_1(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void InformationFrame_Tapped_2(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void InformationFrame_Tapped_3(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void InformationFrame_Tapped_4(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void VIndicatorBarWithPercentage_Tapped_4(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void VIndicatorBarWithDynamicColor_Tapped_5(object? sender, TappedEventArgs e) => RestarCloseTimer();

        /// <summary>
        /// Opening the view menu collapses the top-left options menu, and the next handler does the
        /// reverse, so opening one closes the other; both also restart the close timer.
        /// </summary>
        private void MenuVistaExpander_OnExpanded(object? sender, EventArgs e)
        {
            ExpanderSupEsquerdo.IsExpanded = false;
            RestarCloseTimer();
        }

        private void ExpanderSupEsquerdo_OnExpanded(object? sender, EventArgs e)
        {
            MenuVistaExpander.IsExpanded = false;
            RestarCloseTimer();
        }

        /// <summary>
        /// Stop before Start makes the interval count again from now, so the menus close only after
        /// a full interval with no further touch that calls this.
        /// </summary>
        private void RestarCloseTimer()
        {
            closeMenuTimer.Stop();
            closeMenuTimer.Start();
        }

        /// <summary>
        /// A one-shot timer: it stops itself on the first tick and then enables the controller
        /// menu.
        /// </summary>
        private void OnActivateMenusTick(object? sender, EventArgs e)
        {
            activateMenus.Stop();
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.MenuEnabled = true;
        }

        /// <summary>
        /// Clearing these flags collapses the menus through the expanders' IsExpanded bindings set
        /// up in CriarBarraSuperior and CriarMenuVista. The timer is not stopped here, so later
        /// ticks repeat the check and change nothing once both flags are false.
        /// </summary>
        private void OnCloseMenuTimerTick(object? sender, EventArgs e)
        {
            if (ExibirMenuVista)
            {
                ExibirMenuVista = false;
            }
            if (ExibirMenuSupEsquerdo)
            {
                ExibirMenuSupEsquerdo = false;
            }
        }

        private void InputElement_OnTapped(object? sender, TappedEventArgs e) => RestarCloseTimer();

        private void OnModeloAplicacaoControladorFertilMotorHidraulicoOnEventoControladorInicializado(object? sender,
            EventArgs e)
        {
        }

        /// <summary>
        /// The motor-stopped popup is closed when this CustomButton reads as checked at the time of
        /// the tap; senders of other types are ignored.
        /// </summary>
        private void BotaoPowerTapped(object? sender, TappedEventArgs e)
        {
            if (sender is not CustomButton button) return;
            if (popupMotorParado is { IsClosed: false } && button.IsChecked)
            {
                popupMotorParado.Close();
            }
        }

        /// <summary>
        /// The VStatusButton variant closes the same popup under the opposite condition, when
        /// VIsChecked is false.
        /// </summary>
        private void ButtonPower_OnClick(object? sender, RoutedEventArgs e)
        {
            if (sender is not VStatusButton button) return;
            if (popupMotorParado is { IsClosed: false } && !button.VIsChecked)
            {
                popupMotorParado.Close();
            }
        }

        private void NumSecoe_OnTapped(object? sender, TappedEventArgs e)
        {

            // When the controller is on with section cut active, the section-cut command runs
            // first and the tapped section's status command second; a null Controlador or
            // StatusControlador fails the pattern and skips the first step.
            if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador
                is { StatusControlador.Status: true, StatusControlador.CorteSecao: true })
            {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAlterarCorteSecao.Execute(null);
            }

            // Each section item built in CriarItemListaSecoes is a Border whose DataContext is its
            // ConfiguracaoSecao, which becomes the command parameter; any other sender changes
            // only the cut state above.
            if (sender is Border { DataContext: ConfiguracaoSecao configuracaoSecao })
            {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAlterarStatusSecao.Execute(configuracaoSecao);
            }
        }

        /// <summary>
        /// Same two steps as NumSecoe_OnTapped, for a VStatusButton whose DataContext is a
        /// ConfiguracaoSecao.
        /// </summary>
        private void ButtonSecao_OnClick(object? sender, RoutedEventArgs e)
        {
            if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador
                is { StatusControlador.Status: true, StatusControlador.CorteSecao: true })
            {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAlterarCorteSecao.Execute(null);
            }

            if (sender is VStatusButton { DataContext: ConfiguracaoSecao configuracaoSecao })
            {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ComandoAlterarStatusSecao.Execute(configuracaoSecao);
            }
        }

        private void AtualizarTitulo()
        {
           // Pages 0 and 1 both get the Doses title and page 2 the Tanque title; any other index
           // leaves the title as it was.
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
        
        /// <summary>
        /// Advances the carousel one page and wraps to the first: with 3 pages, index 2 gives next
        /// 3, which is not below 3, so index 0 is selected; with no selection (-1) next is 0. An
        /// empty carousel is left untouched and its title is not updated.
        /// </summary>
        private void InfoPanel2Carrossel_OnClick(object? sender, RoutedEventArgs e)
        {
            var itemCount = Paginas.Items.Count;
            if (itemCount == 0) return;
            var current = Paginas.SelectedIndex;
            int next = current + 1;
            if (next >= itemCount )
            {
                Paginas.SelectedIndex = 0;
            }
            else
            {
                Paginas.SelectedIndex = next;
            }
            AtualizarTitulo();
        }

        /// <summary>
        /// Expanding Panel1 hides Panel2 and collapsing it shows Panel2 again; expanding Panel2
        /// likewise hides Panel1 and the view menu.
        /// </summary>
        private void Panel1_Expanded(object? sender, RoutedEventArgs e)
        {
            Panel2.IsVisible = false;
        }

        private void Panel1_Unexpanded(object? sender, RoutedEventArgs e)
        {
            Panel2.IsVisible = true;
        }

        private void Panel2_Expanded(object? sender, RoutedEventArgs e)
        {
            Panel1.IsVisible = false;
            MenuVistaExpander.IsVisible = false;
        }

        private void Panel2_Unexpanded(object? sender, RoutedEventArgs e)
        {
            Panel1.IsVisible = true;
            MenuVistaExpander.IsVisible = true;
        }
        
    }
}
