/*
 * Drives a navigation screen for an electric motor controller. The control is its own DataContext
 * and exposes change-notifying flags for the rate-mode switch, the three dose buttons and the
 * options menu. Taps edit ComandoAtual on ModeloAplicacaoControladorFertilMotorEletrico and then
 * run ComandoAlterarComando, so each choice is sent as a command change. Attaching to the visual
 * tree builds a notification manager and subscribes to the alarm list, and detaching unsubscribes;
 * each alarm-list change can show a toast. Menu taps raise ShowScreenAction with a TiposTelas
 * value for the host to act on.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Solribex.Apresentacao.Avalonia.BasicNotification;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using System.Collections.Specialized;
using Avalonia.Controls.Notifications;
using System.Diagnostics;
using Avalonia.Media;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal
{
    public partial class ApresentacaoNavegacaoFertil2DEletrico : UserControl<ModeloApresentacaoNavegacaoEletrico, Void, Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Created in OnAttachedToVisualTree, so it is null before the first attach; the alarm
        /// handler calls it with ?. for that reason. MaxItems = 1 limits the screen to one toast at
        /// a time.
        /// </summary>
        private VWindowNotificationManager manager;

        /// <summary>
        /// Backing fields for the bound properties below; each setter raises PropertyChanged only
        /// when the value actually changes.
        /// </summary>
        private bool variadaHabilitada;
        private bool fixaHabilitada;
        private bool doseUm;
        private bool doseDois;
        private bool doseTres;
        private bool menuOpcoesFechar;

        public ApresentacaoNavegacaoFertil2DEletrico()
        {
            // Resources are added before InitializeComponent so the geometry and converter keys
            // already exist when the markup is loaded and looks them up.
            AdicionarRecursos();
            InitializeComponent();
            // Bindings resolve against this control's own properties, such as VariadaHabilitada
            // and DoseUm, rather than against the view model.
            DataContext = this;
            // Fixed rate is the starting mode, which matches an unchecked rate switch until a
            // polygon shape is loaded.
            FixaHabilitada = true;
        }
        /// <summary>
        /// Reacts only when Controlador changes to a non-null value. It loads the shape and, if a
        /// polygon came back, selects column 1 as the variable-rate column and checks the switch.
        /// The ! on ComandoAtual assumes a command object already exists at that point.
        /// </summary>
        private async void ModeloAplicacaoControladorFertilMotorEletrico_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.Controlador))
            {
                if(ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.Controlador != null)
                {
                    await ModeloApresentacao.CarregarShapeAoInicializar().WithSync();

                    if(ModeloApresentacao.InformacaoShapePoligono != null)
                    {
                        ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual!.TaxaVariadaColunaP1 = Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna.Coluna1;

                        taxaVariadaSwitch.IsChecked = true;
                    }

                }
            }
        }

        /// <summary>
        /// Raised by the three menu taps; with no subscriber, nothing happens because of the
        /// ?.Invoke calls.
        /// </summary>
        public event Action<TiposTelas> ShowScreenAction;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Like the other flags, the equality check returns early so bindings are not notified when
        /// a value is written unchanged.
        /// </summary>
        public bool VariadaHabilitada
        {
            get => variadaHabilitada;
            set
            {
                if (variadaHabilitada == value)
                    return;

                variadaHabilitada = value;
                OnPropertyChanged(nameof(VariadaHabilitada));
            }
        }

        public bool FixaHabilitada
        {
            get => fixaHabilitada;
            set
            {
                if (fixaHabilitada == value)
                    return;

                fixaHabilitada = value;
                OnPropertyChanged(nameof(FixaHabilitada));
            }
        }

        public bool DoseUm
        {
            get => doseUm;
            set
            {
                if (doseUm == value)
                    return;

                doseUm = value;
                OnPropertyChanged(nameof(DoseUm));
            }
        }

        public bool DoseDois
        {
            get => doseDois;
            set
            {
                if (doseDois == value)
                    return;

                doseDois = value;
                OnPropertyChanged(nameof(DoseDois));
            }
        }

        public bool DoseTres
        {
            get => doseTres;
            set
            {
                if (doseTres == value)
                    return;

                doseTres = value;
                OnPropertyChanged(nameof(DoseTres));
            }
        }

        public bool MenuOpcoesFechar
        {
            get => menuOpcoesFechar;
            set
            {
                if (menuOpcoesFechar == value)
                    return;

                menuOpcoesFechar = value;
                OnPropertyChanged(nameof(MenuOpcoesFechar));
            }
        }

        /// <summary>
        /// The setters pass nameof explicitly, so the CallerMemberName default only applies to
        /// calls that omit the argument.
        /// </summary>
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override async void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            // The base call runs first so the control is attached before TopLevel.GetTopLevel
            // looks up its window.
            base.OnAttachedToVisualTree(e);

            var topLevel = TopLevel.GetTopLevel(this);
            manager = new VWindowNotificationManager(topLevel)
            {
                MaxItems = 1
            };
            manager.Position = VNotificationPosition.BottomRight;
            // A single value "20" parses to a uniform 20-unit margin on all four sides of the
            // notification area.
            manager.Margin = Avalonia.Thickness.Parse("20");

            // Subscribing here and unsubscribing in OnDetachedFromVisualTree keeps exactly one
            // handler per attachment, so a reattached control does not show each alarm twice.
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ListBibliotecaAlarme.CollectionChanged += ListaBibliotecaAlarme_CollectionChanged;

            // Covers the case where the controller was already set before attachment, so the shape
            // is loaded without waiting for a Controlador change.
            if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.Controlador != null)
            {
                await ModeloApresentacao.CarregarShapeAoInicializar().WithSync();
            }
        }
        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ListBibliotecaAlarme.CollectionChanged -= ListaBibliotecaAlarme_CollectionChanged;

        }

        /// <summary>
        /// Acts only while the options expander is open. It collapses the expander and clears
        /// MenuOpcoesFechar before asking the host to switch screens.
        /// </summary>
        private void BotaoConfiguracao_OnTapped(object? sender, TappedEventArgs e)
        {
            if (ExpanderSupEsquerdo.IsExpanded)
            {
                ExpanderSupEsquerdo.IsExpanded = false;
                MenuOpcoesFechar = false;
                ShowScreenAction?.Invoke(TiposTelas.ApresentacaoConfiguracao);
            }
        }

        private void BotaoOperacao_OnTapped(object? sender, TappedEventArgs e)
        {
            if (ExpanderSupEsquerdo.IsExpanded)
            {
                ExpanderSupEsquerdo.IsExpanded = false;
                MenuOpcoesFechar = false;
                ShowScreenAction?.Invoke(TiposTelas.ApresentacaoOperacao);
            }
        }

        private void BotaoDados_OnTapped(object? sender, TappedEventArgs e)
        {
            if (ExpanderSupEsquerdo.IsExpanded)
            {
                ExpanderSupEsquerdo.IsExpanded = false;
                MenuOpcoesFechar = false;
                ShowScreenAction?.Invoke(TiposTelas.ApresentacaoDados);
            }
        }

        /// <summary>
        /// Toggles between variable and fixed rate. Checked selects column 1, and unchecked writes
        /// the enum's default value. Either way the command is executed right after the edit, and
        /// the two mode flags are set so exactly one of them is true.
        /// </summary>
        private void ExibirOcultarMapaTaxaVariada(object? sender, RoutedEventArgs e)
        {
            if (taxaVariadaSwitch.IsChecked == true)
            {
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual!.TaxaVariadaColunaP1 = Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna.Coluna1;

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);

                VariadaHabilitada = true;
                FixaHabilitada = false;
            }
            else
            {
                // Unlike the checked branch, this access has no null-forgiving operator, but it
                // relies on the same non-null ComandoAtual.
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.TaxaVariadaColunaP1 = default(Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna);

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);

                VariadaHabilitada = false;
                FixaHabilitada = true;
            }
        }

        #region Alarmes

        /// <summary>
        /// Whatever the change action is, the handler reads the collection's current last item. An
        /// add shows the new alarm, while a removal shows whichever alarm is now last. If Clear
        /// leaves the list empty, LastOrDefault returns null and no toast appears.
        /// </summary>
        private void ListaBibliotecaAlarme_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs args)
        {
            if (sender is ObservableCollection<BibliotecaAlarme> observableCollection)
            {
                var lastAlarm = observableCollection.LastOrDefault();
                if (lastAlarm != null )
                {
                    // Critical alarms get the error-style toast with the speed message. Any
                    // non-critical alarm gets the warning-style toast with the tank message.
                    if (lastAlarm.Critico)
                    {
                        // Invoke runs the Show call on the UI thread and blocks the thread that
                        // raised CollectionChanged until it finishes.
                        Dispatcher.UIThread.Invoke(() =>
                        {
                            // Parses the enum name "Error"; if parsing fails, the toast falls back
                            // to Information. The warning branch below does the same with
                            // "Warning".
                            if(Enum.TryParse(typeof(Avalonia.Controls.Notifications.NotificationType), "Error", out var tipo))
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Doses altas, diminua a velocidade." , (Avalonia.Controls.Notifications.NotificationType)tipo, null, null));
                            else
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Doses altas, diminua a velocidade.", Avalonia.Controls.Notifications.NotificationType.Information, null, null));
                        });
                    }
                    else if(lastAlarm.Critico == false)
                    {
                        Dispatcher.UIThread.Invoke(() =>
                        {
                            if(Enum.TryParse(typeof(Avalonia.Controls.Notifications.NotificationType), "Warning", out var tipo))
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Abasteça o tanque do produto.", (Avalonia.Controls.Notifications.NotificationType)tipo,null, null));
                            else
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Abasteça o tanque do produto.", NotificationType.Information, null, null));
                        });
                    }
                }
            }
        }
        #endregion
        #region Tabela de Velocidades

        /// <summary>
        /// Selects dose 1 as a radio-style choice. It runs only when the button is not already
        /// checked, and IsChecked == false also skips a null third state. All three flags and
        /// buttons are rewritten so exactly one is selected. Dose1 is then copied into DoseProduto1
        /// and the command is sent. For example, a null Dose1 gives DoseProduto1 = 0 through
        /// GetValueOrDefault.
        /// </summary>
        private void ComandoDoseUm_Tapped(object? sender, TappedEventArgs e)
        {
            if (BtDoseUm.IsChecked == false)
            {
                DoseUm = true;
                DoseDois = false;
                DoseTres = false;
                BtDoseDois.IsChecked = false;
                BtDoseUm.IsChecked = true;
                BtDoseTres.IsChecked = false;

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.DoseProduto1 = ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ParametrosEditavel.Dose1.GetValueOrDefault();

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);
            }
        }

        private void ComandoDoseDois_Tapped(object? sender, TappedEventArgs e)
        {
            if (BtDoseDois.IsChecked == false)
            {
                DoseUm = false;
                DoseDois = true;
                DoseTres = false;
                BtDoseDois.IsChecked = true;
                BtDoseUm.IsChecked = false;
                BtDoseTres.IsChecked = false;

                // All three dose handlers write the same DoseProduto1 field; they differ only in
                // which of Dose1, Dose2 or Dose3 they copy.
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.DoseProduto1 = ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ParametrosEditavel.Dose2.GetValueOrDefault();

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);
            }
        }

        private void ComandoDoseTres_Tapped(object? sender, TappedEventArgs e)
        {
            if (BtDoseTres.IsChecked == false)
            {
                DoseUm = false;
                DoseDois = false;
                DoseTres = true;
                BtDoseDois.IsChecked = false;
                BtDoseUm.IsChecked = false;
                BtDoseTres.IsChecked = true;

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.DoseProduto1 = ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ParametrosEditavel.Dose3.GetValueOrDefault();

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);
            }
        }
        #endregion
        /// <summary>
        /// Mirrors ModeloApresentacao.gravando as read after each pause tap.
        /// </summary>
        private bool gravando;
        /// <summary>
        /// Flips PausarTrabalho on each tap, then reads the model's gravando flag and copies it
        /// into the local field, logging the start or end of the recording.
        /// </summary>
        private void PausarGravar_OnTapped(object? sender, TappedEventArgs e)
        {
            if (!ModeloApresentacao.PausarTrabalho)
            {
                ModeloApresentacao.PausarTrabalho = true;
            }
            else ModeloApresentacao.PausarTrabalho = false;

            if (ModeloApresentacao.gravando)
            {
                gravando = true;
                Debug.WriteLine("NanoProfile Started");
            }
            else
            {
                gravando = false;
                Debug.WriteLine("Ended");
            }
        }

        private void InputElement_OnTapped(object? sender, TappedEventArgs e)
        {
            // Each tap adds one to the counter, so repeated taps keep producing new values.
            ModeloApresentacao.ForceVistaAerea += 1;
        }

        /// <summary>
        /// Registers the icon geometries and the text converter in this control's Resources under
        /// the keys the markup refers to.
        /// </summary>
        private void AdicionarRecursos()
        {
            Resources["IconeGraficoGeometria"] = StreamGeometry.Parse("M6.09375 17.2857C5.38281 17.2857 4.875 16.7946 4.875 16.1071L4.875 10.2143C4.875 9.91964 4.97656 9.67411 5.17969 9.42857L10.8672 3.53571C11.1211 3.29018 11.4258 3.14286 11.7812 3.14286C12.0859 3.19196 12.4414 3.29018 12.6445 3.53571L16.25 7.36607L18.6367 5.10714C18.8398 4.86161 19.1953 4.71429 19.5508 4.76339C19.8555 4.76339 20.2109 4.91071 20.4141 5.15625L24.0703 9.47768C24.2734 9.72322 24.375 9.96875 24.375 10.2143L24.375 16.1071C24.375 16.7946 23.8164 17.2857 23.1562 17.2857L6.09375 17.2857ZM7.3125 10.7054L7.3125 14.9286L21.9375 14.9286L21.9375 10.6563L19.3984 7.66071L17.1133 9.87054C16.8594 10.1161 16.5547 10.2634 16.1992 10.2143C15.8438 10.2143 15.5391 10.067 15.3359 9.87054L11.7305 6.08929L7.3125 10.7054ZM24.7812 19.6429C25.4414 19.6429 26 20.183 26 20.8214C26 21.5089 25.4414 22 24.7812 22L1.625 22C0.710937 22 0 21.3125 0 20.4286L0 1.17857C0 0.540179 0.507812 0 1.21875 0C1.87891 0 2.4375 0.540179 2.4375 1.17857L2.4375 19.6429L24.7812 19.6429Z");
            Resources["IconeGradeGeometria"] = StreamGeometry.Parse("M8.23529 3.29412H16.4706C19.1995 3.29412 21.4118 5.50636 21.4118 8.23529V21.4118H8.23529C5.50636 21.4118 3.29412 19.1995 3.29412 16.4706V8.23529C3.29412 5.50636 5.50636 3.29412 8.23529 3.29412ZM0 8.23529C0 3.68707 3.68707 0 8.23529 0H16.4706C21.0188 0 24.7059 3.68707 24.7059 8.23529V21.4118V24.7059H21.4118H8.23529C3.68707 24.7059 0 21.0188 0 16.4706V8.23529ZM39.5294 0C34.9812 0 31.2941 3.68707 31.2941 8.23529V24.7059H47.7647C52.3129 24.7059 56 21.0188 56 16.4706V8.23529C56 3.68707 52.3129 0 47.7647 0H39.5294ZM0 39.5294C0 34.9812 3.68707 31.2941 8.23529 31.2941H24.7059V47.7647C24.7059 52.3129 21.0188 56 16.4706 56H8.23529C3.68707 56 0 52.3129 0 47.7647V39.5294ZM34.5882 34.5882H47.7647C50.4936 34.5882 52.7059 36.8005 52.7059 39.5294V47.7647C52.7059 50.4936 50.4936 52.7059 47.7647 52.7059H39.5294C36.8005 52.7059 34.5882 50.4936 34.5882 47.7647V34.5882ZM31.2941 31.2941H34.5882H47.7647C52.3129 31.2941 56 34.9812 56 39.5294V47.7647C56 52.3129 52.3129 56 47.7647 56H39.5294C34.9812 56 31.2941 52.3129 31.2941 47.7647V34.5882V31.2941Z");
            Resources["TextForegroundConverter"] = new TextForegroundConverter();
            // The art of these icons is missing: a plain square stands in for each.
            var iconeProvisorio = StreamGeometry.Parse("M0,0 H24 V24 H0 Z");
            // One geometry object is stored under all eight keys, so these icons share a single 24
            // by 24 square path.
            foreach (var chave in new[] { "IconOpcoesAberto", "IconOpcoesFechado", "IconPower", "tanqueSVG", "IconeDados", "velocimetroSVG", "areaSVG", "hectareSVG" })
                Resources[chave] = iconeProvisorio;
        }
    }
}
