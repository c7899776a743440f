/*
 * Avalonia view for configuring the hydraulic reservoir, bound to its presentation model. The Save
 * button is enabled only while both text boxes hold non-blank text. It starts disabled on each
 * load and is disabled again after a tap opens the save pop-up. Attaching to the visual tree asks
 * the model to refresh its alarm level. The back button navigates to the tank screen through
 * whichever callback the host has set.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using System.ComponentModel;
using Avalonia;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Operacao
{
    public partial class ApresentacaoConfiguracaoDoReservatorioHidraulico : UserControl<ModeloApresentacaoConfiguracaoDoReservatorioHidraulico, Void, Void>, INotifyPropertyChanged
    {
        private bool isSaveActive;

        public ApresentacaoConfiguracaoDoReservatorioHidraulico()
        {
            InitializeComponent();
            this.Loaded += Window_Loaded; // Assina o evento Loaded
            
            // Both boxes share one handler, so an edit in either one re-evaluates the Save button.
            textBox1.PropertyChanged += OnTextBoxTextChanged;
            textBox2.PropertyChanged += OnTextBoxTextChanged;
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        public System.Action<TiposTelas>? ShowScreenAction { get; set; }
        public System.Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            ModeloApresentacao.AtualizarNivelAlarme();
        }

        private void OnTextBoxTextChanged(object sender, AvaloniaPropertyChangedEventArgs e)
        {
            // Other property changes are ignored, so only edits to the labelled text value matter.
            if (e.Property == Solribex.Apresentacao.Avalonia.Inputs.VTextBoxWithLabel.VTextProperty)
            {
                // For example, "5" and " " leaves Save disabled, while "5" and "10" enables it.
                this.SaveButton.IsEnabled = !string.IsNullOrWhiteSpace(textBox1.VText) && !string.IsNullOrWhiteSpace(textBox2.VText);
            }
        }

        private void SalvarParametros_Tapped(object sender, Avalonia.Input.TappedEventArgs e)
        {
            // Send runs the delegate synchronously on the model's context, so the button state is
            // already updated when the handler returns.
            ModeloApresentacao.SynchronizationContext.Send(A =>
            {
                if (isSaveActive)
                {
                    if (SaveButton != null)
                    {
                        SaveButton.IsEnabled = false;
                        isSaveActive = false;
                    }
                }

                salvarPopUp.OpenDialogCommand.Execute(null);
                if (SaveButton != null)
                {
                    // Save stays disabled after the pop-up opens until an edit in either text box
                    // re-enables it.
                    SaveButton.IsEnabled = false;
                    isSaveActive = false;
                }

            }, null);
        }

        private void Voltar_Click(object sender, RoutedEventArgs e)
        {
            // The configuration callback takes priority, and ShowScreenAction is used only when it
            // is unset.
            if (ShowTelaConfiguracaoAction != null)
            {               
                ShowTelaConfiguracaoAction.DynamicInvoke(TiposTelas.ApresentacaoTanque);
            }
            else
            {
                ShowScreenAction?.Invoke(TiposTelas.ApresentacaoTanque);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Save starts disabled on every load until the text boxes are edited.
            this.SaveButton.IsEnabled = false;
            isSaveActive = false;
        }

    }
}
