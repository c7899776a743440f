/*
 * Shows the spreader's navigation screen and turns controller alarms into pop-up cards. On load it
 * hides the system bar, creates the notification manager, subscribes to the model's alarm events
 * and starts the controller if none is set. It also attaches and starts its timers, and OnUnloaded
 * undoes the subscriptions and timers. Alarm events are moved onto the UI thread and matched by
 * alarm identity to a card with its own lifetime. The map buttons act on the map or the model and
 * then call RestarCloseTimer, and the exit button asks for confirmation before clearing the map
 * and running the exit command.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Markup;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Behaviours.DrawerBehaviour;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Controls;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Resources;
using Solribex.Apresentacao.Avalonia.Resources.TelaCalibracao;
using Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracao;
using Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracaoEstacao;
using Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracoesAplicacao;
using Solribex.Apresentacao.Avalonia.Resources.TelaMapaPreview;
using Solribex.Apresentacao.Avalonia.Resources.TelaRelatorio;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico
{
    public partial class ApresentacaoNavegacaoFertil2DPosicional : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoNavegacaoPosicional, Collection<Tuple<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils.TypeOfCommand, ICommand>>, Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Interval, in seconds, of closeMenuTimer.
        /// </summary>
        private const int CloseMenusInSeconds = 4;
        /// <summary>
        /// Created in the constructor, but its Tick handler is only attached in OnLoaded and
        /// detached in OnUnloaded.
        /// </summary>
        private readonly DispatcherTimer closeMenuTimer;
        /// <summary>
        /// Fires every 20 seconds and is started at the end of OnLoaded.
        /// </summary>
        private readonly DispatcherTimer activateMenus;
        /// <summary>
        /// The GPS-loss card that is open, kept so that a later non-zero GPS value can close it;
        /// null when no such card is tracked.
        /// </summary>
        private NotificationCard? popupPerdidaSinhalGps;
        private bool exibirMenuVista;
        private bool exibirMenuSupEsquerdo;
        /// <summary>
        /// Null until OnLoaded runs; every Show goes through ?. so an alarm that arrives before
        /// load shows nothing.
        /// </summary>
        private VWindowNotificationManager? manager;
        /// <summary>
        /// The latest motor-stopped card, closed before a new one is shown so that only one stays
        /// open.
        /// </summary>
        private NotificationCard? popupMotorParado;
        /// <summary>
        /// Lifetime of most alarm cards, and also the minimum gap between two dose-out-of-range
        /// cards.
        /// </summary>
        private readonly TimeSpan popupExpiration = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Measures the time since the last dose card; it starts out not running, so the first dose
        /// alarm always shows.
        /// </summary>
        private Stopwatch stopwatch = new Stopwatch();
        private bool exibirInformacoesDoses;
        private bool exibirInformacoesIndicadores;

        public ApresentacaoNavegacaoFertil2DPosicional()
        {
            // Timers are only built here; no handlers are attached and neither timer is started
            // until the control loads.
            InitializeComponent();
            // The top-left expander starts collapsed.
            ExpanderSupEsquerdo.IsExpanded = false;
            ExpanderSupEsquerdo.Expanded += ExpanderSupEsquerdo_OnExpanded;
            MenuVistaExpander.Expanded += MenuVistaExpander_OnExpanded;

            closeMenuTimer = new DispatcherTimer {
                Interval = TimeSpan.FromSeconds(CloseMenusInSeconds)
            };
            activateMenus = new DispatcherTimer {
                Interval = TimeSpan.FromSeconds(20)
            };
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Like the other Exibir properties, it raises PropertyChanged only when the value really
        /// changes, so bindings see no redundant updates.
        /// </summary>
        public bool ExibirMenuVista
        {
            get => exibirMenuVista;
            set
            {
                if (exibirMenuVista == value)
                    return;

                exibirMenuVista = value;
                OnPropertyChanged(nameof(ExibirMenuVista));
            }
        }

        public bool ExibirMenuSupEsquerdo
        {
            get => exibirMenuSupEsquerdo;
            set
            {
                if (exibirMenuSupEsquerdo == value)
                    return;

                exibirMenuSupEsquerdo = value;
                OnPropertyChanged(nameof(ExibirMenuSupEsquerdo));
            }
        }

        public bool ExibirInformacoesDoses
        {
            get => exibirInformacoesDoses;
            set
            {
                if (exibirInformacoesDoses == value)
                    return;

                exibirInformacoesDoses = value;
                OnPropertyChanged(nameof(ExibirInformacoesDoses));
            }
        }

        public bool ExibirInformacoesIndicadores
        {
            get => exibirInformacoesIndicadores;
            set
            {
                if (exibirInformacoesIndicadores == value)
                    return;

                exibirInformacoesIndicadores = value;
                OnPropertyChanged(nameof(ExibirInformacoesIndicadores));
            }
        }

        /// <summary>
        /// Raises the control's own INotifyPropertyChanged event, which the Exibir properties use
        /// for their bindings.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void OnAttachedToLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            base.OnAttachedToLogicalTree(e);

            // Both information panels are switched on every time the control joins the logical
            // tree.
            ExibirInformacoesIndicadores = true;
            ExibirInformacoesDoses = true;
        }

        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            // GetTopLevel can return null; the system bar is hidden only when a top level with an
            // insets manager exists.
            var topLevel = TopLevel.GetTopLevel(this);
            if (topLevel?.InsetsManager is { })
                topLevel.InsetsManager.IsSystemBarVisible = false;

            // A new manager is built on every load: at most 3 cards, in the bottom-right corner,
            // with a margin of 100 on every side.
            manager = new VWindowNotificationManager(topLevel) {
                MaxItems = 3,
                Position = VNotificationPosition.BottomRight,
                Margin = Thickness.Parse("100"),
            };

            // Paired with the removals in OnUnloaded, so the model stops calling into this view
            // once it leaves the screen.
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.ShowPopupAlarme += ShowPopupAlarme;

            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.ShowPopupAlarmeResumido += ShowPopupAlarmeResumido;

            // With no controller, the menu is disabled and the initialize command runs; if that
            // command is null, nothing is started.
            if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.Controlador == null) {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.MenuEnabled = false;
                ModeloApresentacao.ComandoInicializar?.Execute(null);
            }

            // Both menus start hidden while the view-menu expander stays visible.
            ExibirMenuVista = false;
            ExibirMenuSupEsquerdo = false;
            MenuVistaExpander.IsVisible = true;

            // The handlers are attached here rather than in the constructor so they match the
            // removals in OnUnloaded for each load/unload pair.
            closeMenuTimer.Tick += OnCloseMenuTimerTick;
            activateMenus.Tick += OnActivateMenusTick;

            // Only activateMenus is started here; closeMenuTimer is not.
            activateMenus.Start();
        }

        protected override void OnUnloaded(RoutedEventArgs e)
        {
            base.OnUnloaded(e);
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.ShowPopupAlarme -= ShowPopupAlarme;
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorPosicional.ShowPopupAlarmeResumido -= ShowPopupAlarmeResumido;

            // The timers are stopped before their handlers are detached.
            closeMenuTimer.Stop();
            activateMenus.Stop();
            closeMenuTimer.Tick -= OnCloseMenuTimerTick;
            activateMenus.Tick -= OnActivateMenusTick;
        }

        /// <summary>
        /// Async void event handler that awaits a yes/no dialog; only a result whose text is "Yes"
        /// leaves the screen, and any other result, including null, keeps navigation open.
        /// </summary>
        private async void SairAplicacao_Clicked(object? sender, RoutedEventArgs e)
        {
            var result = await DialogHost.Show(
                DialogType.TextTitleImageIconButton,
                new PopupConfigParams {
                    TitleImageHeight = 30,
                    TitleImageWidth = 30,
                    TitleImageMargin = Thickness.Parse("0, 0, 10, 0"),
                    TitleText = StringsFertil.SairDaAplicacao,
                    ContentTextFontSize = 32,
                    TitleTextFontSize = 38,
                    ContentTextForeground = Brushes.White,
                    TitleTextForeground = Brushes.White,
                    ContentText = StringsFertil.VoceDesejaSairDaTelaDeNavegacao,
                    BorderWidth = 860,
                    BorderHeight = 285,
                    ButtonOneImageWidth = 50,
                    ButtonOneImageHeight = 50,
                    ButtonOneImageMargin = new Thickness(0),
                    YesButtonText = StringsFertil.Sim,
                    NoButtonText = StringsFertil.Nao
                },
                "SairAplicacao",
                null,
                null).WithSync();

            if (result?.ToString() == "Yes") {
                // The map's primitives and vehicles are cleared before the map component is
                // disposed, and both happen before the exit command runs.
                MapaShapeMaquinaUiComponent.ClearAllPrimitivesAndVehicles();
                MapaShapeMaquinaUiComponent.Dispose();
                ModeloApresentacao.ComandoSair.Execute(null);
            }
        }

        private void Perspectiva_Tapped(object? sender, RoutedEventArgs e)
        {
            // Toggles perspective by passing the opposite of the model's current mode.
            ModeloApresentacao.SetPerspectiveMode(!ModeloApresentacao.PerspectiveMode);
            // Every map button restarts the close timer, so menus stay open while the user keeps
            // interacting.
            RestarCloseTimer();
        }

        private void ZoomOut_Tapped(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
            RestarCloseTimer();
        }

        private void ZoomIn_Tapped(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
            RestarCloseTimer();
        }

        private void BotaoNavigationMode_OnClick(object? sender, RoutedEventArgs e)
        {
            // Toggles navigation mode the same way as perspective, from the model's current value.
            ModeloApresentacao.SetNavigationMode(!ModeloApresentacao.NavigationMode);
            RestarCloseTimer();
        }

        /// <summary>
        /// Runs the body synchronously on the UI thread, so the manager, the stored cards and the
        /// stopwatch are only touched there, whatever thread raises the event. The alarm identity
        /// is compared in turn against each known identity, and an identity that matches none shows
        /// nothing.
        /// </summary>
        private void ShowPopupAlarme(ApontamentoAlarmeAlterada<SensoresFertil> alarme)
        {
            Dispatcher.UIThread.Invoke(() => {
                if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TanqueAbastecido) {
                    // Tank-filled notice: a warning card that lasts popupExpiration.
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AbastecimentoDoTanqueDoProdutoConcluido, NotificationType.Warning, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.DoseRealAcimadoErrodaDose) {
                    // Throttles this alarm: a card shows only if no dose card has been shown yet
                    // or at least 5000 ms have passed. Example: alarms at 0 s, 2 s and 6 s give
                    // cards at 0 s and 6 s, and the stopwatch restarts at each card shown.
                    if (!stopwatch.IsRunning || stopwatch.Elapsed.TotalMilliseconds >= popupExpiration.TotalMilliseconds) {
                        manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.ValorDaDoseForaDaConfiguracao, NotificationType.Warning, popupExpiration, null!));
                        stopwatch.Restart();
                    }
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.PerdaSinalGps) {
                    // A value of 0 opens an error card with a zero expiration and stores it; any
                    // other value closes the stored card if there is one. Each new 0 value
                    // replaces the stored reference.
                    if (alarme.ApontamentoAlarme.Valor == 0)
                        popupPerdidaSinhalGps = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.PerdaDeSinalGPS, NotificationType.Error, TimeSpan.Zero, null!));
                    else if (popupPerdidaSinhalGps != null) {
                        manager?.ClosePopup(popupPerdidaSinhalGps);
                        popupPerdidaSinhalGps = null;
                    }
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.RpmMaximoAlcancado) {
                    // Maximum RPM reached: a warning card that lasts popupExpiration.
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMaximoAtingido, NotificationType.Warning, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.MotorParado) {
                    // A previous motor-stopped card that is still open is closed first, then a new
                    // error card lasting 60 seconds replaces it.
                    if (popupMotorParado != null && !popupMotorParado.IsClosed)
                        popupMotorParado.Close();
                    popupMotorParado = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.MotorParadoVerifiqueImediatamente, NotificationType.Error, TimeSpan.FromSeconds(60), null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1) {
                    // Tank capacity alarms for products 1, 2 and 3 each show their own error card
                    // that lasts popupExpiration.
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AbastecaOTanqueDoProduto1, NotificationType.Error, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP2) {
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AbastecaOTanqueDoProduto2, NotificationType.Error, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP3) {
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AbastecaOTanqueDoProduto3, NotificationType.Error, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.InstabilidadeNaCorrete) {
                    // Current instability, minimum RPM and fertilizer-tube alarms show warning
                    // cards that last popupExpiration, with no throttling.
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.InstabilidadeNaCorrenteEletrica, NotificationType.Warning, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.RpmMinimoAlcancado) {
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMinimoAtingido, NotificationType.Warning, popupExpiration, null!));
                }
                else if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TuboDeAduboNaoAtivo) {
                    manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.TuboDeAduboNaoAtivo, NotificationType.Warning, popupExpiration, null!));
                }
            });
        }
    }
}
