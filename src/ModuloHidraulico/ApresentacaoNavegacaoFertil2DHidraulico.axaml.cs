/*
 * Runs the navigation screen of the hydraulic spreader. It wires view-model events and two
 * dispatcher timers while the control is loaded, passes map button presses to the map component
 * and the view model, and turns incoming alarm records into notification cards. Alarm
 * subscriptions and timer tick handlers are attached in OnLoaded and detached in OnUnloaded, so
 * each load and unload pair stays balanced. Alarm handling runs on the UI thread and shares two
 * fields that hold the GPS-loss and motor-stopped cards, so later alarms can close them. Leaving
 * the screen asks for confirmation in a dialog and tears the map down before the exit command
 * runs.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.VirtualKeyboard.Avalonia;
using Solribex.Apresentacao.Graficos.Avalonia;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Simulacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils;
using Solribex.Maquina.Mensagens.ModuloOperacao.ApontamentosAlarme.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;

public partial class ApresentacaoNavegacaoFertil2DHidraulico : UserControl<ModeloApresentacaoNavegacaoHidraulico, Collection<Tuple<TypeOfCommand, ICommand>>, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Interval of closeMenuTimer, so its tick fires four seconds after each start or restart.
    /// </summary>
    private const int CloseMenusInSeconds = 4;

    /// <summary>
    /// Expiry for the short-lived alarm cards. GPS loss and motor stopped use their own durations
    /// instead.
    /// </summary>
    private readonly TimeSpan popupExpiration = TimeSpan.FromSeconds(5);

    private readonly DispatcherTimer closeMenuTimer;

    /// <summary>
    /// Second timer, with a 20-second interval, started in OnLoaded and stopped in OnUnloaded.
    /// </summary>
    private readonly DispatcherTimer activateMenus;

    /// <summary>
    /// Holds the GPS-loss card while it is open, so a later GPS alarm with a nonzero value can
    /// close it. It is set back to null once closed.
    /// </summary>
    private NotificationCard popupPerdidaSinhalGps;
    private bool exibirMenuVista;
    private bool exibirMenuSupEsquerdo;
    /// <summary>
    /// Created in OnInitialized. Every use goes through ?., so an alarm raised before then shows no
    /// card instead of throwing.
    /// </summary>
    private VWindowNotificationManager? manager;
    /// <summary>
    /// Last motor-stopped card shown, kept so that the next motor-stopped alarm can close it first.
    /// </summary>
    private NotificationCard popupMotorParado;

    public ApresentacaoNavegacaoFertil2DHidraulico()
    {
        InitializeComponent();
        // The top-left menu starts collapsed; OnLoaded collapses it again on every load.
        ExpanderSupEsquerdo.IsExpanded = false;

        // Neither timer is started here. Tick handlers are attached and activateMenus is started
        // only in OnLoaded.
        closeMenuTimer = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(CloseMenusInSeconds)
        };

        activateMenus = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(20)
        };
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    public bool ExibirMenuVista
    {
        get => exibirMenuVista;
        set
        {
            // Equality guard: PropertyChanged fires only on a real change, so writing the same
            // value twice refreshes no binding.
            if (exibirMenuVista == value)
                return;

            exibirMenuVista = value;
            OnPropertyChanged();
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
            OnPropertyChanged();
        }
    }

    /// <summary>The dose chips light the dose the controller applies (<c>DoseSelecionada</c>, 1 to 3).</summary>
    public bool DoseUmSelecionada => DoseSelecionada == 1;

    public bool DoseDoisSelecionada => DoseSelecionada == 2;

    public bool DoseTresSelecionada => DoseSelecionada == 3;

    private int DoseSelecionada => ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Simulador.DoseSelecionada;

    private void OnControladorPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ControladorFertilSimulado.DoseSelecionada))
            NotificarDoses();
    }

    private void NotificarDoses()
    {
        OnPropertyChanged(nameof(DoseUmSelecionada));
        OnPropertyChanged(nameof(DoseDoisSelecionada));
        OnPropertyChanged(nameof(DoseTresSelecionada));
    }

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // Gets called with the property name automatically filled in by the compiler
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    
    protected override void OnAttachedToLogicalTree(LogicalTreeAttachmentEventArgs e)
    {
        base.OnAttachedToLogicalTree(e);

        // The matching unsubscribe is in OnUnloaded.
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.EventoControladorInicializado += OnModeloAplicacaoControladorFertilMotorHidraulicoOnEventoControladorInicializado;
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        var topLevel = TopLevel.GetTopLevel(this);
        // Notification host tied to this control's top level. It shows at most three cards at
        // once, in the bottom-left corner, inset by 100 on every side.
        manager ??= new VWindowNotificationManager(topLevel)
        {
            MaxItems = 3,
            Position = VNotificationPosition.BottomLeft,
            Margin = Thickness.Parse("100")
        };
            
        // Hides the system bars where the platform exposes an insets manager. Where it is null,
        // the step is skipped.
        var insetsManager = topLevel?.InsetsManager;
        if (insetsManager != null)
            insetsManager.IsSystemBarVisible = false;
        
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ShowPopupAlarme += ShowPopupAlarme;
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ShowPopupAlarmeResumido += ShowPopupAlarmeResumido;
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Simulador.PropertyChanged += OnControladorPropertyChanged;
        NotificarDoses();

        // No controller yet: the menu is disabled and the initialize command runs. Because of ?.,
        // nothing runs if that command is unset.
        if (this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador == null)
        {
            this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.MenuEnabled = false;

            this.ModeloApresentacao.ComandoInicializar?.Execute(null);
        }

        // Expanders are collapsed and the view menu is made visible on every load, whatever state
        // an earlier load left behind.
        ExpanderSupEsquerdo.IsExpanded = false;
        MenuVistaExpander.IsExpanded = false;
        MenuVistaExpander.IsVisible = true;

        // Attached on each load and removed in OnUnloaded. Without that removal, a second load
        // would make each tick run its handler twice.
        closeMenuTimer.Tick += OnCloseMenuTimerTick;
        activateMenus.Tick += OnActivateMenusTick;

        // Only activateMenus starts here, so its first tick comes 20 seconds after load.
        activateMenus.Start();
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);
        
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ShowPopupAlarme -= ShowPopupAlarme;
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.ShowPopupAlarmeResumido -= ShowPopupAlarmeResumido;
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Simulador.PropertyChanged -= OnControladorPropertyChanged;

        // Timers are stopped before their handlers are detached, so no tick reaches this control
        // after it unloads.
        closeMenuTimer.Stop();
        activateMenus.Stop();

        closeMenuTimer.Tick -= OnCloseMenuTimerTick;
        activateMenus.Tick -= OnActivateMenusTick;
        
        this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.EventoControladorInicializado -= OnModeloAplicacaoControladorFertilMotorHidraulicoOnEventoControladorInicializado;
    }

    /// <summary>
    /// Async event handler. The screen stays as it is until the dialog returns a result.
    /// </summary>
    private async void SairAplicacao_Clicked(object sender, RoutedEventArgs e)
    {
        var result = await DialogHost.Show
            (default(DialogType), new PopupConfigParams
            {
                TitleImageHeight = 30,
                TitleImageWidth = 30,
                TitleImageMargin = Thickness.Parse("0, 0, 10, 0"),
                TitleText = StringsFertil.SairDaAplicacao,
                ContentTextForeground = Brushes.White,
                TitleTextForeground = Brushes.White,
                ContentTextFontSize = 32,
                TitleTextFontSize = 38,
                ContentText = StringsFertil.VoceDesejaSairDaTelaDeNavegacao,
                BorderWidth = 860,
                BorderHeight = 285,
                ButtonOneImageWidth = 50,
                ButtonOneImageHeight = 50,
                ButtonOneImageMargin = new Thickness(0),
                YesButtonText = StringsFertil.Sim,
                NoButtonText = StringsFertil.Nao,
            }, "SairAplicacao").WithSync();

        // Only a result whose text is "Yes" leaves the screen. A null result or "No" keeps it. The
        // map is cleared and disposed before the exit command runs.
        if (result?.ToString() == "Yes")
        {
            this.MapaShapeMaquinaUiComponent.ClearAllPrimitivesAndVehicles();
            this.MapaShapeMaquinaUiComponent.Dispose();
            this.ModeloApresentacao.ComandoSair.Execute(null);
        }
    }

    private void Perspectiva_Tapped(object sender, RoutedEventArgs e)
    {
        // Toggle: the current mode is read and its inverse passed back, so true becomes false and
        // false becomes true.
        this.ModeloApresentacao.SetPerspectiveMode(!this.ModeloApresentacao.PerspectiveMode);

        RestarCloseTimer();
    }

    private void ZoomOut_Tapped(object sender, RoutedEventArgs e)
    {
        // Like the other map buttons, zooming ends by calling RestarCloseTimer.
        MapaShapeMaquinaUiComponent.ZoomOut();

        RestarCloseTimer();
    }

    private void ZoomIn_Tapped(object sender, RoutedEventArgs e)
    {
        MapaShapeMaquinaUiComponent.ZoomIn();

        RestarCloseTimer();
    }

    private void BotaoNavigationMode_OnClick(object sender, RoutedEventArgs e)
    {
        // Same read-and-invert toggle as the perspective button, applied to navigation mode.
        this.ModeloApresentacao.SetNavigationMode(!this.ModeloApresentacao.NavigationMode);

        RestarCloseTimer();
    }

    /// <summary>
    /// Checks the alarm identity against known identities in a fixed order. The first match shows
    /// its card and returns, and an identity that matches none shows nothing.
    /// </summary>
    private void ShowPopupAlarme(ApontamentoAlarmeAlterada<SensoresFertil> alarme)
    {
        // Invoke runs the lambda synchronously on the UI thread, so the thread that raised the
        // event waits. The two card fields are only touched on that thread.
        Dispatcher.UIThread.Invoke(() =>
        {
            // Tank-filled is reported as a warning, not an error, with the five-second expiry.
            if(alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.TanqueAbastecido)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.AbastecimentoDoTanqueDoProdutoConcluido, NotificationType.Warning, popupExpiration));
                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.DoseRealAcimadoErrodaDose)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.ValorDaDoseForaDaConfiguracao, NotificationType.Warning, popupExpiration));
                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.PerdaSinalGps)
            {
                // Valor 0 opens an error card with zero expiration and stores it. Any other value
                // closes the stored card, if one is stored. For example, 0 then 1 opens the card,
                // then closes it and clears the field.
                if (alarme.ApontamentoAlarme.Valor == 0)
                    popupPerdidaSinhalGps = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.PerdaDeSinalGPS, NotificationType.Error, TimeSpan.Zero,  null, null));
                else if (popupPerdidaSinhalGps != null)
                {
                    manager?.ClosePopup(popupPerdidaSinhalGps);
                    popupPerdidaSinhalGps = null;
                }

                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.RpmMaximoAlcancado)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMaximoAtingido, NotificationType.Warning, popupExpiration));
                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme == FabricaIdentidadeAlarmeFertil.MotorParado)
            {
                // An open earlier card is closed first, so repeated alarms replace each other
                // instead of stacking. For example, alarms at 0 s and 10 s close the first card at
                // 10 s and keep the second until about 70 s.
                if (popupMotorParado is { IsClosed: false })
                {
                    popupMotorParado.Close();
                }
                
                // Stored even when manager is null, in which case the field becomes null and the
                // next alarm skips the close.
                popupMotorParado = manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.MotorParadoVerifiqueImediatamente,NotificationType.Error, TimeSpan.FromSeconds(60)));
                return;
            }

            // The three tank-capacity alarms, for products 1 to 3, share one pattern: error
            // severity with the five-second expiry, each with its own message.
            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao,
                    StringsFertil.AbastecaOTanqueDoProduto1, NotificationType.Error, popupExpiration));
                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP2)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao,
                    StringsFertil.AbastecaOTanqueDoProduto2, NotificationType.Error, popupExpiration));
                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP3)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao,
                    StringsFertil.AbastecaOTanqueDoProduto3, NotificationType.Error, popupExpiration));

                return;
            }

            // Current instability, minimum RPM and inactive fertilizer tube are warnings with the
            // five-second expiry.
            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.InstabilidadeNaCorrete)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao,
                    StringsFertil.InstabilidadeNaCorrenteEletrica, NotificationType.Warning, popupExpiration));

                return;
            }

            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.RpmMinimoAlcancado)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.RPMMinimoAtingido,
                    NotificationType.Warning, popupExpiration));

                return;
            }

            // Last check in the chain, so no return follows it.
            if (alarme.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
                FabricaIdentidadeAlarmeFertil.TuboDeAduboNaoAtivo)
            {
                manager?.Show(new Notification(StringsFertil.AlarmeExclamacao, StringsFertil.TuboDeAduboNaoAtivo,
                    NotificationType.Warning, popupExpiration));
            }
        });
    }
}
