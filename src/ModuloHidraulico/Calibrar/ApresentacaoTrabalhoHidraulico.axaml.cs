/*
 * Code-behind for the hydraulic spreader's calibration work page: it seeds the page once when
 * attached to the logical tree and turns the plus and minus speed clicks into simulated-speed
 * commands on the view model. Speed clicks read the controller's current simulated speed, step it
 * by one and send it through the view model's speed command. Any view-model change is re-raised as
 * a change of ModeloApresentacao on this control's own PropertyChanged event. The tank button
 * hands navigation to whichever of the two injected actions is set.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Avalonia.Media.Imaging;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Mensagens.ModuloControlador;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Apresentacao.Avalonia.Frames;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar
{
    public partial class ApresentacaoTrabalhoHidraulico : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoVelocidadeSimuladaHidraulico,IdentidadeTipoControlador[],Void>,INotifyPropertyChanged
    {
        #region Constructors
      
        public ApresentacaoTrabalhoHidraulico()
        {
            InitializeComponent();

            // Subscribed here, so forwarding runs from construction on, before the control is
            // attached.
            ModeloApresentacao.PropertyChanged += ModeloApresentacao_PropertyChanged;
        }
        #endregion
        #region Properties
        /// <summary>
        /// Fallback navigation target, used only when ShowTelaConfiguracaoAction is null.
        /// </summary>
        public Action<TiposTelas> ShowScreenAction { get; set; }

        public Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

        private bool isVelocidadeSwitchOn;
        public bool IsVelocidadeSwitchOn 
        { 
            get => isVelocidadeSwitchOn;
            set
            {
                if (isVelocidadeSwitchOn != value)
                {
                    isVelocidadeSwitchOn = value;
                    OnPropertyChanged();
                }
            }
        }
        private double larguraDaAplicacao;

        public double LarguraDaAplicacao
        {
            get => larguraDaAplicacao;
            set
            {
                if (larguraDaAplicacao != value)
                {
                    larguraDaAplicacao = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged even when the value is
        /// unchanged.
        /// </summary>
        private double tanqueProgressBarValue;
        
        public double TanqueProgressBarValue
        {
            get => tanqueProgressBarValue;
            set
            {
                tanqueProgressBarValue = value;
                OnPropertyChanged();
            }
        }

        private string doseTeorica = "0";
        public string DoseTeorica
        {
            get => doseTeorica;
            set
            {
                if (doseTeorica != value)
                {
                    doseTeorica = value;
                    OnPropertyChanged();
                }
            }
        }
        
        private string doseReal = "0";
        public string DoseReal
        {
            get => doseReal;
            set
            {
                if (doseReal != value)
                {
                    doseReal = value;
                    OnPropertyChanged();
                }
            }
        }

        #endregion
        
        #region Events

        protected override void OnAttachedToLogicalTree(Avalonia.LogicalTree.LogicalTreeAttachmentEventArgs e)
        {
            base.OnAttachedToLogicalTree(e);
            
            // Nothing below runs without a controller, because the casts and reads that follow
            // depend on it.
            if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico is null) return;
            {
                 // The percentage text sits over the progress bar. Its colour is chosen only here:
                 // black if the bar value is above 46, otherwise white. Later changes to the bar
                 // do not recolour it.
                 if (tanqueProgressBar.Value > 46)
                 {
                     textValue1.Foreground = Avalonia.Media.Brushes.Black;
                     textValue2.Foreground = Avalonia.Media.Brushes.Black;
                 }
                 else
                 {
                     textValue1.Foreground = Avalonia.Media.Brushes.White;
                     textValue2.Foreground = Avalonia.Media.Brushes.White;
                 }

                 // Each attach resets the page: both speed buttons are disabled and Dose 01 is the
                 // only checked preset.
                 plusVelocidadeButton.IsEnabled = false;
                 minusVelocidadeButton.IsEnabled = false;
                 dose1.IsChecked = true;
                 dose2.IsChecked = false;
                 dose3.IsChecked = false;

                 ModeloApresentacao.InitializarParametrosAplicativoSpreader();
                
                 // Total width is the sum of every section's Largura, for example 3 + 3 + 6 = 12.
                 // An empty section list gives 0. A section with a null Largura throws when .Value
                 // is read, and a controller of another type fails the cast.
                 LarguraDaAplicacao = ((ModeloAplicacaoControlador)ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico!).Controlador.ConfiguracaoControlador.SessaoDeTrabalho.Secoes.Sum(x=>x.Largura!.Value);
                 
                 // Copied once per attach and not refreshed elsewhere in this class.
                 TanqueProgressBarValue = ModeloApresentacao.ModeloApresentacaoQuantidadeDeProdutoHidraulico.ProgressBarValue;
            }

        }

        
        /// <summary>
        /// CallerMemberName fills in the calling setter's name, so setters pass no argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void NavegarTanque_Click(object? sender, RoutedEventArgs e)
        {
            // The configuration action wins when both actions are set. If neither is set, the
            // click does nothing.
            if (ShowTelaConfiguracaoAction is not null) ShowTelaConfiguracaoAction.DynamicInvoke(TiposTelas.ApresentacaoTanque);
            else ShowScreenAction?.DynamicInvoke(TiposTelas.ApresentacaoTanque);
        }
        
        private void ModeloApresentacao_PropertyChanged(object  sender,PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(ModeloApresentacao));
      
        }
        # region EventHandlers

        /// <summary>
        /// If the button is not reported as pressed, the speed is first resynced from the
        /// controller and raised by one, so 7 km/h becomes 8. If it is pressed, the current
        /// view-model value is resent unchanged.
        /// </summary>
        private void BotaoAumentarVelocidade_Click(object? sender, RoutedEventArgs e)
        {
            if (!plusVelocidadeButton.IsPressed)
            { 
                ModeloApresentacao.VelocidadeSimulada = ((ModeloAplicacaoControladorFertil)ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico!).ComandoFertilVelocidadeSimulada.VelocidadeSimulada.Value;
                ModeloApresentacao.VelocidadeSimulada++;
            }
            
            ModeloApresentacao.ComandoVelocidadeSimulada.Execute(ModeloApresentacao.VelocidadeSimulada);
        }

        /// <summary>
        /// Mirror of the plus handler with a decrement; 7 becomes 6. No lower bound is applied
        /// here, so 0 would go to -1.
        /// </summary>
        private void BotaoDiminuirVelocidade_Click(object? sender, RoutedEventArgs e)
        {
            if (!minusVelocidadeButton.IsPressed)
            {
                ModeloApresentacao.VelocidadeSimulada = ((ModeloAplicacaoControladorFertil)ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico!).ComandoFertilVelocidadeSimulada.VelocidadeSimulada.Value; 
                ModeloApresentacao.VelocidadeSimulada--;
            }
            
            ModeloApresentacao.ComandoVelocidadeSimulada.Execute(ModeloApresentacao.VelocidadeSimulada);
        }
        #endregion
        #endregion
        #region Interface INotifyPropertyChanged
        public event PropertyChangedEventHandler? PropertyChanged;
        #endregion
    }
}
