/*
 * Hosts the hydraulic application's configuration screen, where the save button is enabled only
 * while four text inputs all hold non-blank text. When the control joins the visual tree it
 * refreshes the application parameters and, if a controller exists, copies its section count and
 * subscribes to the inputs' property changes. Loading disables saving, and clicking save opens a
 * dialog and disables the button again. Detaching removes the handlers.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas {
    using Solribex.Apresentacao.Avalonia.Inputs;
    using Avalonia.Controls;
    using System.Diagnostics.CodeAnalysis;
    using global::Avalonia;
    using global::Avalonia.Interactivity;
    using global::Avalonia.LogicalTree;
    using global::Avalonia.Markup.Xaml;
    using System.CodeDom.Compiler;
    using Solribex.Apresentacao.Avalonia.Preview;
    using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
    using Solribex.Apresentacao.Avalonia.Buttons;
    using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
    using System.Threading;
    using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
    using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
    
    
    public partial class ApresentacaoConfiguracaoDoAplicativoHidraulico : UserControl<ModeloApresentacaoConfiguracaoDoAplicativoHidraulico, 
            Void, Void> {

        private bool isSaveActive;
        
        /// <summary>
        /// Holds the four inputs whose text gates the save button; it stays null when attaching
        /// returns early for lack of a controller, and is refilled with null slots on detach.
        /// </summary>
        private VTextBoxWithLabel[] textBoxes;

        public ApresentacaoConfiguracaoDoAplicativoHidraulico() {
            this.InitializeComponent(true);
        }

        public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

        /// <inheritdoc/>
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            this.ModeloApresentacao.UpdateParametrosAplicativo();

            // Without a controller nothing below runs, so the section count is left as it was and
            // no text-box handlers are attached.
            if (this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador == null) return;

            this.ModeloApresentacao.QuantidadeSessao = this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador.Secoes.Count;
            Loaded += Window_Loaded;

            textBoxes = [textBox1, textBox2, textBox3, textBox5];

            foreach(var textBox in textBoxes)
            {
                textBox.PropertyChanged += OnTextBoxTextChanged;
            }  
        }

        /// <inheritdoc/>
        protected override void OnDetachedFromLogicalTree(LogicalTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromLogicalTree(e);

            Loaded -= Window_Loaded;

            // Covers the case where attaching returned early before the array was assigned.
            if (textBoxes == null) return;

            foreach (var textBox in textBoxes)
            {
                if (textBox == null) continue;
                textBox.PropertyChanged -= OnTextBoxTextChanged;
            }

            // Leaves an array of the same length whose slots are all null, so a second detach
            // finds nothing to unsubscribe; the next attach assigns fresh references.
            textBoxes = new VTextBoxWithLabel[textBoxes.Length];
        }
        
        private void OnTextBoxTextChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
        {
            // Only changes to VText are considered; for example, if textBox3 holds only spaces the
            // button stays disabled even when the other three have text.
            if (e.Property == VTextBoxWithLabel.VTextProperty)
            {
                saveButton.IsEnabled =
                    !string.IsNullOrWhiteSpace(textBox1.VText) &&
                    !string.IsNullOrWhiteSpace(textBox2.VText) &&
                    !string.IsNullOrWhiteSpace(textBox3.VText) &&
                    !string.IsNullOrWhiteSpace(textBox5.VText);
            }
        }

        private void SaveButton_Click(object? sender, RoutedEventArgs e)
        {
            // Send runs the delegate through the presenter model's synchronization context and
            // waits for it to finish before the click handler returns.
            ModeloApresentacao.SynchronizationContext.Send((_) =>
            {
                if (isSaveActive)
                {
                    if(saveButton != null)
                    {
                        saveButton.IsEnabled = false;
                        isSaveActive = false;
                    }
                }

                // The dialog opens before the button is disabled; afterwards the button stays
                // disabled until some input's VText changes again.
                salvarPopUp.OpenDialogCommand.Execute(null);

                if (saveButton != null)
                {
                    saveButton.IsEnabled = false;
                    isSaveActive = false;
                }

            }, null); 
        }

        private void Window_Loaded(object? sender, RoutedEventArgs e)
        {
            // Each load starts with saving disabled until the inputs report content.
            saveButton.IsEnabled = false;
            isSaveActive = false;
        }
    }
}
