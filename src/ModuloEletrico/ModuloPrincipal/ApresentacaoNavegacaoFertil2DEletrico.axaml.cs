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
using Solribex.Framework.Mensagens;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Mathematics.Model;
using System.Collections.Specialized;
using Avalonia.Controls.Notifications;
using System.Diagnostics;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Utils;
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal
{
    public partial class ApresentacaoNavegacaoFertil2DEletrico : UserControl<ModeloApresentacaoNavegacaoEletrico, Void, Void>, INotifyPropertyChanged
    {
        private VWindowNotificationManager manager;

        private bool variadaHabilitada;
        private bool fixaHabilitada;
        private bool doseUm;
        private bool doseDois;
        private bool doseTres;
        private bool menuOpcoesFechar;

        public ApresentacaoNavegacaoFertil2DEletrico()
        {
            InitializeComponent();
            FixaHabilitada = true;
        }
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

        public event Action<TiposTelas> ShowScreenAction;
        public event PropertyChangedEventHandler PropertyChanged;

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

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override async void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            var topLevel = TopLevel.GetTopLevel(this);
            manager = new VWindowNotificationManager(topLevel)
            {
                MaxItems = 1
            };
            manager.Position = VNotificationPosition.BottomRight;
            manager.Margin = Avalonia.Thickness.Parse("20");

            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ListBibliotecaAlarme.CollectionChanged += ListaBibliotecaAlarme_CollectionChanged;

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
                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAtual.TaxaVariadaColunaP1 = Maquina.Controladores.Mensagens.Fertil.TaxaVariadaColuna.Coluna1;

                ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoAlterarComando.Execute(null);

                VariadaHabilitada = false;
                FixaHabilitada = true;
            }
        }

        #region Alarmes

        private void ListaBibliotecaAlarme_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs args)
        {
            if (sender is ObservableCollection<BibliotecaAlarme> observableCollection)
            {
                var lastAlarm = observableCollection.LastOrDefault();
                if (lastAlarm != null )
                {
                    if (lastAlarm.Critico)
                    {
                        Dispatcher.UIThread.Invoke(() =>
                        {
                            if(Enum.TryParse(typeof(Avalonia.Controls.Notifications.NotificationType), "Error", out var a))
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Doses altas, diminua a velocidade." , (Avalonia.Controls.Notifications.NotificationType)a, null, null));
                            else
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Doses altas, diminua a velocidade.", Avalonia.Controls.Notifications.NotificationType.Information, null, null));
                        });
                    }
                    else if(lastAlarm.Critico == false)
                    {
                        Dispatcher.UIThread.Invoke(() =>
                        {
                            if(Enum.TryParse(typeof(Avalonia.Controls.Notifications.NotificationType), "Warning", out var a))
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Abasteça o tanque do produto.", (Avalonia.Controls.Notifications.NotificationType)a,null, null));
                            else
                            manager?.Show(new Notification(lastAlarm.TipoAlarme, "Abasteça o tanque do produto.", NotificationType.Information, null, null));
                        });
                    }
                }
            }
        }
        #endregion
        #region Tabela de Velocidades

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
        private bool gravando;
        private void PausarGravar_OnTapped(object? sender, TappedEventArgs e)
        {
            if (!gravando)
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
            ModeloApresentacao.ForceVistaAerea += 1;
        }
    }
}
