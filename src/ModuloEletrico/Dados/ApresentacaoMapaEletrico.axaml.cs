/*
 * A user control that displays the electric module's work map. Each time it is attached to the
 * visual tree, it asks the presentation model's electric motor controller to load the shape, then
 * switches the map component to aerial view. Its buttons zoom the map in and out or return it to
 * aerial view. It also exposes a MenuOpcoesFechar flag that notifies bindings through
 * PropertyChanged.
 */
using System.ComponentModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using System.Runtime.CompilerServices;
using System;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.Mapas.Avalonia;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dados
{
    public partial class ApresentacaoMapaEletrico : UserControl<ModeloApresentacaoMapaTrabalhoEletrico, Void, Void>,INotifyPropertyChanged
    {
        public ApresentacaoMapaEletrico()
        {
            // Builds the XAML content, which includes the named map component the handlers below
            // use.
            InitializeComponent();
        }
        
        public Action<Maquina.Controladores.Apresentacao.Fertil.Configuracao.OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
        
        private bool menuOpcoesFechar = false;
        public event PropertyChangedEventHandler? PropertyChanged;

        
        public bool MenuOpcoesFechar
        {
            get => menuOpcoesFechar;
            set
            {
                // The early return means PropertyChanged fires only on a real change, so setting
                // false while already false raises nothing.
                if (menuOpcoesFechar == value) return;
                menuOpcoesFechar = value;
                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// CallerMemberName supplies "MenuOpcoesFechar" when the property's setter calls this with
        /// no argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        
        
        
        
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            // The shape load command runs on every attach, so detaching and reattaching the
            // control loads it again.
            ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletrico.ComandoCarregarShape.Execute(null);
            MapaShapeMaquinaUiComponent.VistaAerea();
        }

        private void ZoomIn_OnClick(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomIn();
        }

        private void ZoomOut_OnClick(object? sender, RoutedEventArgs e)
        {
            MapaShapeMaquinaUiComponent.ZoomOut();
        }

        private void VistaAerea_OnClick(object? sender, RoutedEventArgs e)
        {
          
            // This is the same call made after loading on attach, so the button returns the map to
            // its initial framing.
            MapaShapeMaquinaUiComponent.VistaAerea();
        }
    }
}
