/*
 * Keeps three dose buttons on an operation screen acting as a single choice. It mirrors the
 * selection in the DoseUm, DoseDois and DoseTres flags and forwards it to the matching command of
 * the view model. Each tap handler checks its own button, clears the other two and sets the flags
 * in the same pattern, and only then executes the command, so the flag change notifications fire
 * before the view model acts. Flag setters raise PropertyChanged only when the value really
 * changes.
 */
using System;
using Avalonia.Media;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Avalonia.Interactivity;
using System.ComponentModel;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Buttons;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao
{
    public partial class ApresentacaoOperacaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoOperacaoFertilEletricoTaxaFixa>, INotifyPropertyChanged
    {
        public ApresentacaoOperacaoFertilEletricoTaxaFixa()
        {
            InitializeComponent();
        }

        public Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }
        public new event Action<TiposTelas>? ShowScreenAction;
        /// <summary>
        /// Declared with new, so this is a separate event from the inherited member of the same
        /// name, and OnPropertyChanged raises only this one.
        /// </summary>
        public new event PropertyChangedEventHandler? PropertyChanged;

        bool doseUm;
        public bool DoseUm
        {
            get => doseUm;
            set
            {
                // Skipping equal values means that switching from dose one to dose two notifies
                // DoseDois and DoseUm but not DoseTres, which was already false.
                if (doseUm != value)
                {
                    doseUm = value;
                    OnPropertyChanged(nameof(DoseUm));
                }
            }
        }

        bool doseDois;
        public bool DoseDois
        {
            get => doseDois;
            set
            {
                if (doseDois != value)
                {
                    doseDois = value;
                    OnPropertyChanged(nameof(DoseDois));
                }
            }
        }

        bool doseTres;
        public bool DoseTres
        {
            get => doseTres;
            set
            {
                if (doseTres != value)
                {
                    doseTres = value;
                    OnPropertyChanged(nameof(DoseTres));
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Overridable hook that raises ShowScreenAction only when it has subscribers.
        /// </summary>
        protected virtual void OnShowScreenAction(TiposTelas tela)
        {
            ShowScreenAction?.Invoke(tela);
        }

        private void ComandoDoseUm_Tapped(object sender, TappedEventArgs e)
        {
            // Tapping the button that is already selected does nothing, so the command is not
            // executed again, and any IsChecked value other than false is also left alone.
            if (ButtonDose1.IsChecked == false)
            {
                ButtonDose1.IsChecked = true;
                ButtonDose2.IsChecked = false;
                ButtonDose3.IsChecked = false;
                DoseUm = true;
                DoseDois = false;
                DoseTres = false;

                // The command receives null as its parameter.
                ModeloApresentacao.ComandoDoseUm.Execute(null);
            }
        }

        private void ComandoDoseDois_Tapped(object sender, TappedEventArgs e)
        {
            if (ButtonDose2.IsChecked == false)
            {
                ButtonDose2.IsChecked = true;
                ButtonDose3.IsChecked = false;
                ButtonDose1.IsChecked = false;
                DoseDois = true;
                DoseTres = false;
                DoseUm = false;

                ModeloApresentacao.ComandoDoseDois.Execute(null);
            }
        }

        private void ComandoDoseTres_Tapped(object sender, TappedEventArgs e)
        {
            if (ButtonDose3.IsChecked == false)
            {
                ButtonDose3.IsChecked = true;
                ButtonDose2.IsChecked = false;
                ButtonDose1.IsChecked = false;
                DoseTres = true;
                DoseDois = false;
                DoseUm = false;

                ModeloApresentacao.ComandoDoseTres.Execute(null);
            }
        }
    }
}
