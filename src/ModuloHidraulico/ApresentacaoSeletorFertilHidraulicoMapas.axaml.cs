/*
 * Hosts the hydraulic fertilizer module's screens in one content area and switches among five
 * injected child views whenever any of them raises ShowScreenAction. Some screen requests are not
 * hosted here and are passed to the presentation model as commands instead. When loaded, the
 * control creates a top-centre notification manager, subscribes to the hydraulic motor
 * controller's alarm event and opens the 2D navigation screen; it unsubscribes when unloaded.
 * Alarm events are moved to the UI thread and matched by alarm identity to popup notifications. A
 * GPS signal loss also recolours the first status-bar icon, which OnInitialized creates before
 * OnLoaded subscribes to alarms.
 */
using System.Collections.ObjectModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Alarmes;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarme;
using Solribex.Maquina.Cadastro.DominioOperacao.Mensagens.ApontamentosAlarmeResumido;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloFertil.Sensores;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;

public partial class ApresentacaoSeletorFertilHidraulicoMapas
  : UserControl<ModeloApresentacaoConfiguracaoFertilHidraulico,
    SessaoDoDispositivo, Void>
{
  #region Atributos

  /// <summary>
  /// The five child views are injected once and reused, so switching screens changes which existing
  /// instance is ScreenShown's content instead of creating a new view.
  /// </summary>
  private readonly ApresentacaoConfiguracaoFertilHidraulico
    apresentacaoConfiguracaoFertilHidraulico;

  private readonly ApresentacaoNavegacaoFertil2DHidraulico
    apresentacaoNavegacaoFertil2DHidraulico;

  private readonly ApresentacaoTrabalhoHidraulico
    apresentacaoOperacaoFertilHidraulico;

  private readonly ApresentacaoRelatorioHidraulico
    apresentacaoRelatorioHidraulico;

  private readonly ApresentacaoConfiguracaoDoReservatorioHidraulico
    apresentacaoConfiguracaoDoReservatorioHidraulico;

  /// <summary>
  /// Created on the first OnLoaded and reused after that. It is null until then, which is why every
  /// Show call goes through ?.
  /// </summary>
  private VWindowNotificationManager? manager;
  /// <summary>
  /// Holds the card returned for the latest GPS-loss popup. Each new GPS-loss alarm overwrites it.
  /// </summary>
  private NotificationCard? popupPerdidaSinhalGps;
  /// <summary>
  /// OnInitialized fills this with one icon. The alarm handlers address it as index 0, so inserting
  /// anything before it would change which icon gets recoloured.
  /// </summary>
  public ObservableCollection<PathIcon> IconsBarraStatus { get; } = [];
  /// <summary>
  /// Lifetime given to ordinary popups. GPS-loss popups pass TimeSpan.Zero instead.
  /// </summary>
  private readonly TimeSpan popupExpiration = TimeSpan.FromSeconds(3);

  #endregion

  #region Construtores

  /// <summary>
  /// Only loads the XAML. The child-view fields stay null and no ShowScreenAction handler is
  /// attached.
  /// </summary>
  public ApresentacaoSeletorFertilHidraulicoMapas() => InitializeComponent();

  public ApresentacaoSeletorFertilHidraulicoMapas(
    ApresentacaoConfiguracaoFertilHidraulico
      apresentacaoConfiguracaoFertilHidraulico,
    ApresentacaoNavegacaoFertil2DHidraulico
      apresentacaoNavegacaoFertil2DHidraulico,
    ApresentacaoTrabalhoHidraulico
      apresentacaoOperacaoFertilHidraulico,
    ApresentacaoRelatorioHidraulico
      apresentacaoRelatorioHidraulico, ApresentacaoConfiguracaoDoReservatorioHidraulico
      apresentacaoConfiguracaoDoReservatorioHidraulico)
    : base()
  {
    // InitializeComponent runs first so that ScreenShown exists before any child view can raise a
    // screen request.
    InitializeComponent();
    this.apresentacaoConfiguracaoFertilHidraulico =
      apresentacaoConfiguracaoFertilHidraulico;
    this.apresentacaoNavegacaoFertil2DHidraulico =
      apresentacaoNavegacaoFertil2DHidraulico;
    this.apresentacaoOperacaoFertilHidraulico =
      apresentacaoOperacaoFertilHidraulico;
    this.apresentacaoRelatorioHidraulico = apresentacaoRelatorioHidraulico;
    this.apresentacaoConfiguracaoDoReservatorioHidraulico =
      apresentacaoConfiguracaoDoReservatorioHidraulico;
    // Every child view sends its screen requests to the same FuncaoScreenAction, so any screen can
    // navigate to any other.
    this.apresentacaoNavegacaoFertil2DHidraulico.ShowScreenAction +=
      FuncaoScreenAction;
    this.apresentacaoOperacaoFertilHidraulico.ShowScreenAction +=
      FuncaoScreenAction;
    this.apresentacaoRelatorioHidraulico.ShowScreenAction +=
      FuncaoScreenAction;
    this.apresentacaoConfiguracaoFertilHidraulico.ShowScreenAction +=
      FuncaoScreenAction;
    this.apresentacaoConfiguracaoDoReservatorioHidraulico.ShowScreenAction +=
      FuncaoScreenAction;
  }

  #endregion

  #region Métodos

  protected override void OnInitialized()
  {
    base.OnInitialized();

    // Adds the icon at index 0. It is drawn from a fixed vector path at 32x32 with a 16-pixel
    // right margin, and its colour starts as #76FD9E until a GPS-loss alarm sets #FF575D.
    IconsBarraStatus
    .Add(new PathIcon()
    {
      Data = Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
      Height = 32,
      Width = 32,
      Margin = Thickness.Parse("0, 0, 16, 0"),
      Foreground = Brush.Parse("#76FD9E"),
    });
  }

  protected override void OnLoaded(RoutedEventArgs e)
  {
    base.OnLoaded(e);
    var topLevel = TopLevel.GetTopLevel(this);
    // ??= keeps one manager across repeated loads. It shows at most three popups at a time, at the
    // top centre, with a uniform margin of 110.
    manager ??= new VWindowNotificationManager(topLevel)
    {
      MaxItems = 3,
      Position = VNotificationPosition.TopCenter,
      Margin = Thickness.Parse("110")
    };
    // Subscribing here and removing the handler in OnUnloaded limits alarm popups to the time the
    // control is in the visual tree. Each load adds one handler and each unload removes one.
    ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico
    .ShowPopupAlarme += new
      Action<ApontamentoAlarmeAlterada<SensoresFertil>>
      (ShowPopupAlarme);
    // Every load opens the 2D navigation map, whatever screen was showing before the unload.
    FuncaoScreenAction(
      TiposTelas.ApresentacaoNavegacaoFertil2D);
  }

  protected override void OnUnloaded(RoutedEventArgs e)
  {
    base.OnUnloaded(e);
    // A new delegate built from the same method and target compares equal to the one added in
    // OnLoaded, so -= removes that subscription.
    ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico
    .ShowPopupAlarme -= new
      Action<ApontamentoAlarmeAlterada<SensoresFertil>>
      (ShowPopupAlarme);
  }

  /// <summary>
  /// Handles ShowScreenAction from the child views and the initial call from OnLoaded. It is async
  /// void because some cases await model commands.
  /// </summary>
  private async void FuncaoScreenAction(TiposTelas telas)
  {
    switch (telas)
    {
      case TiposTelas.ApresentacaoConfiguracao:
        // Clearing first makes the next assignment a real change even when the configuration view
        // is already the content. The menu option is then selected on the attached view.
        ScreenShown.Content = null;
        ScreenShown.Content = apresentacaoConfiguracaoFertilHidraulico;
        // Opens the PublicoAlvo option. ApresentacaoConfigurarTanque uses the same view but opens
        // ConfigTanque and does not clear the content first.
        apresentacaoConfiguracaoFertilHidraulico
        .FuncaoShowScreenConfiguracaoAction(
          Configuracao.OpcoesDeMenuTelas.PublicoAlvo);
        break;
      case TiposTelas.ApresentacaoNavegacaoFertil2D:
        // Resets this flag on the configuration view before the map view becomes the content.
        apresentacaoConfiguracaoFertilHidraulico.TelaNavegacaoMapa2D = false;
        ScreenShown.Content = apresentacaoNavegacaoFertil2DHidraulico;
        break;
      case TiposTelas.ApresentacaoTanque:
        // The tank and data screens are not hosted by this control. The request goes to the
        // model's command, and ScreenShown keeps its current content.
        await ModeloApresentacao.TaskComandoTanqueFertil().WithSync();
        break;
      case TiposTelas.ApresentacaoDados:
        await ModeloApresentacao.TaskComandoCalibracaoFertil().WithSync();
        break;
      case TiposTelas.ApresentacaoConfigurarTanque:
        ScreenShown.Content = apresentacaoConfiguracaoFertilHidraulico;
        apresentacaoConfiguracaoFertilHidraulico
        .FuncaoShowScreenConfiguracaoAction(
          Configuracao.OpcoesDeMenuTelas.ConfigTanque);
        break;
      case TiposTelas.ApresentacaoOpcoesControlador:
        // Leaving for the controller options goes back through the model. Any value not listed
        // falls to default and changes nothing.
        await ModeloApresentacao!.FuncaoVoltar().WithSync();
        break;
      default:
        break;
    }
  }

  private void OnPortaInitialized(object? sender, EventArgs e)
  {
    Console.WriteLine("Controlador Inicializado");
  }

  /// <summary>
  /// Handles full alarm records. The alarm types shown here appear as Error popups, except the
  /// tank-filled alarm, and any identity not matched below shows nothing.
  /// </summary>
  private void ShowPopupAlarme
    (ApontamentoAlarmeAlterada<SensoresFertil>
      alarmeFertil)
  {
    // Alarms may be raised off the UI thread. Invoke runs the lambda on the UI thread and blocks
    // the caller until it finishes, because the notification manager and the icon brush are UI
    // objects.
    Dispatcher.UIThread.Invoke(() =>
    {
      if (alarmeFertil.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil
        .TanqueAbastecido)
      {
        // Tries to parse "Alarme" as a NotificationType name. If parsing fails, a shorter
        // Information message is shown with the same three-second lifetime.
        if (Enum
          .TryParse("Alarme",
            out NotificationType notificationType))
          manager?.Show(
            new Notification("Tanque!",
              "Abastecimento do Tanque do Produto Concluído.",
              notificationType, popupExpiration));
        else
          manager?.Show(
            new Notification("Tanque!",
              "Tanque abastecido.",
              NotificationType.Information,
              popupExpiration));
      }
      else if (alarmeFertil.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil
        .PerdaSinalGps)
      {
        // A GPS loss uses a zero expiration instead of popupExpiration and keeps the returned
        // card. If manager is null, the field is set to null.
        popupPerdidaSinhalGps =
          manager?.Show(new Notification("Alarme!",
            "Perda de Sinal GPS.",
            NotificationType.Error, TimeSpan.Zero));
        IconsBarraStatus[0].Foreground = Brush.Parse("#FF575D");
      }
      else if (alarmeFertil.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil
        .MotorParado)
      {
        // Motor-stopped and coil-disconnected alarms use Error with the normal three-second
        // lifetime.
        manager?.Show(new Notification("Alarme!",
          "Motor PARADO, Verifique Imediatamente.",
          NotificationType.Error,
          popupExpiration));
      }
      else if (alarmeFertil.ApontamentoAlarme.Identidade.IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil
        .BobinaMotorDesconectado)
      {
        manager?.Show(new Notification("Alarme!",
          "Bobina do Motor Desconectada.",
          NotificationType.Error,
          popupExpiration));
      }
    });
  }

  private void DesligarStatusMotor()
  {
    // Runs the change-status command with a null parameter only while the controller status is
    // true. Calling it when the status is already false does nothing.
    if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico
      .Controlador
      .StatusControlador.Status)
      ModeloApresentacao
      .ModeloAplicacaoControladorFertilMotorHidraulico
      .ComandoAlterarStatus
      .Execute((null));
  }

  /// <summary>
  /// Counterpart of ShowPopupAlarme for summary alarm records. It covers more identities and shows
  /// all of them as Warning, including GPS loss. Unmatched identities show nothing.
  /// </summary>
  private void ShowPopupAlarmeResumido
    (ApontamentoAlarmeResumidoAlterada<SensoresFertil>
      alarmeFertilResumido)
  {
    // Returns before dispatching while no manager exists, which is the case until the first
    // OnLoaded.
    if (manager is null) return;
    Dispatcher.UIThread.Invoke(() =>
    {
      if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.TanqueAbastecido)
      {
        if (Enum
          .TryParse("Alarme",
            out NotificationType notificationType))
          manager?.Show(
            new Notification("Tanque!",
              "Abastecimento do Tanque do Produto Concluído.",
              notificationType, popupExpiration));
        else
          manager?.Show(new Notification("Tanque!", "Tanque abastecido.",
            NotificationType.Information,
            popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.VelocidadeAngularMaxima)
      {
        // Same parse-or-Information pattern as the tank-filled case, applied to the maximum
        // angular speed alarm.
        if (Enum
          .TryParse("Alarme", out NotificationType notificationType))
          manager?.Show(new Notification("Velocidade Angular Maxima!",
            "Velocidade Angular Maxima.", notificationType,
            popupExpiration));
        else
          manager?.Show(new Notification("Velocidade Angular Maxima!",
            "Velocidade Angular Maxima.", NotificationType.Information,
            popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade
        .IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.PerdaSinalGps)
      {
        // GPS loss here also stores the card and uses a zero expiration, but at Warning level
        // rather than Error.
        popupPerdidaSinhalGps =
          manager?.Show(new Notification("Alarme!",
            "Perda de Sinal GPS.",
            NotificationType.Warning, TimeSpan.Zero));
        IconsBarraStatus[0].Foreground = Brush.Parse("#FF575D");
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.VelocidadeMaxima)
      {
        // The maximum and minimum speed alarms tell the operator to slow down or speed up,
        // depending on which dose limit was crossed.
        manager?.Show(new Notification("Alarme!",
          "Doses altas, diminua a velocidade",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.EsteiraParada)
      {
        manager?.Show(new Notification("Alarme!",
          "Verifique o Motor do Implemento.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.BobinaMotorDesconectado)
      {
        manager?.Show(new Notification("Alarme!",
          "Bobina do Motor Desconectada.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.MotorParado)
      {
        manager?.Show(new Notification("Alarme!",
          "Motor PARADO, Verifique Imediatamente.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP1)
      {
        // Each tank-capacity identity, P1 to P3, has its own message naming product 1, 2 or 3.
        manager?.Show(new Notification("Alarme!",
          "Abasteça o Tanque do Produto 1",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP2)
      {
        manager?.Show(new Notification("Alarme!",
          "Abasteça o Tanque do Produto 2",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.CapacidadeDoTanqueP3)
      {
        manager?.Show(new Notification("Alarme!",
          "Abasteça o Tanque do Produto 3",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.FalhaAoFecharValvula)
      {
        // Valve, dirty-valve and current-instability alarms each show a fixed three-second Warning
        // message.
        manager?.Show(new Notification("Alarme!",
          "Falha ao fechar a Válvula.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.ValvulaSuja)
      {
        manager?.Show(new Notification("Alarme!",
          "Válvula Suja, Realize a Limpeza.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.InstabilidadeNaCorrete)
      {
        manager?.Show(new Notification("Alarme!",
          "Instabilidade na corrente Elétrica.",
          NotificationType.Warning,
          popupExpiration));
      }
      else if (alarmeFertilResumido.ApontamentoAlarmeResumido.Identidade.
        IdentidadeAlarme ==
        FabricaIdentidadeAlarmeFertil.VelocidadeMinima)
      {
        manager?.Show(new Notification("Alarme!",
          "Doses baixas, aumente a velocidade.",
          NotificationType.Warning,
          popupExpiration));
      }
    });
  }

  #endregion

}
