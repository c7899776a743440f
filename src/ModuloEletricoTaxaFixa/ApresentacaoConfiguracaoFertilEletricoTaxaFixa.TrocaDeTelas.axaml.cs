/*
 * Switches screens in the configuration area of the fixed-rate electric module's view. A central
 * switch maps each menu option to three things: the presenter shown in ContentConfiguracao, the
 * sub-selector bar with its tab index, and whether the left sidebar is expanded. Each selection
 * handler hides every sub-bar, then calls that switch with the option for the chosen tab. Because
 * the switch itself writes SelectedIndex, it can re-enter a handler once; the nested pass writes
 * the same index again, so it stops there. Three toggle methods flip the model's menu flags, and
 * opening any one of the three menus closes the other two.
 */
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa
{
    public partial class
        ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Single place that decides what the configuration area shows. Every branch writes
        /// ContentConfiguracao.Content and the sidebar expander state, so the last call made leaves
        /// the area in a consistent state. Every branch except the default one also writes one
        /// sub-bar's visibility and SelectedIndex.
        /// </summary>
        private void FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas tela)
        {
            switch (tela)
            {
                // Nenhum and any value without its own case share this branch. It returns to the
                // starting screen and reopens the left sidebar, while every other branch collapses
                // it.
                case OpcoesDeMenuTelas.Nenhum:
                default:
                    BarraEsquerdaExpander.IsExpanded = true;

                    // A freshly created toggle button is passed in, not any existing menu button.
                    UncheckAllOtherButtons(new VToggleButton());

                    // Restores the application-type presenter, the screen shown when no specific
                    // menu option is active.
                    ContentConfiguracao.Content = apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
                    break;

                // The sub-bar is made visible before its index is written. If the bar's
                // SelectionChanged handler runs on this write, it hides all bars and calls back
                // here, and this branch sets the bar visible again.
                case OpcoesDeMenuTelas.Sistema:
                    BarraSeletorSistema.IsVisible = true;
                    // Worked trace: if the System bar was on tab 1, writing 0 changes the
                    // selection. The handler then runs and maps index 0 back to Sistema. In the
                    // nested call the index is already 0, so it does not change again and the
                    // chain stops after one level.
                    BarraSeletorSistema.SelectedIndex = 0;
                    ContentConfiguracao.Content = apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                // Index 1 of the System bar. It matches case 1 in
                // SolribexTabControl_BarraSeletorSistema, so either path shows the information
                // presenter.
                case OpcoesDeMenuTelas.SistemaInformacao:
                    BarraSeletorSistema.IsVisible = true;
                    BarraSeletorSistema.SelectedIndex = 1;
                    ContentConfiguracao.Content = apresentacaoInformacaoDoSistemaEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.Dose:
                    // Unlike the System, Calibrar and GPS branches, this one leaves the Dose bar
                    // hidden while still resetting its index to 0.
                    BarraSeletorDose.IsVisible = false;
                    BarraSeletorDose.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoDoseTeoricaEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                // The Calibrar branches use bar indices 0, 1 and 2 for RPM maximum, calibration
                // test and dosage table. These are the same indices the Calibrar handler switches
                // on, so the two stay in step.
                case OpcoesDeMenuTelas.CalibrarRPMMaximoMotor:
                    BarraSeletorCalibrar.IsVisible = true;
                    BarraSeletorCalibrar.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoTesteRPMMaximoEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.CalibrarTesteCalibracao:
                    BarraSeletorCalibrar.IsVisible = true;
                    BarraSeletorCalibrar.SelectedIndex = 1;

                    ContentConfiguracao.Content = apresentacaoTesteCalibracaoEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.CalibrarTabelaDosagem:
                    BarraSeletorCalibrar.IsVisible = true;
                    BarraSeletorCalibrar.SelectedIndex = 2;

                    ContentConfiguracao.Content = apresentacaoTabelaDeDosesEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.Operacao:
                    // The Operacao bar is kept hidden here and in the alarms branch. Only its
                    // index is set: 0 for operation, 1 for alarms.
                    BarraSeletorOperacao.IsVisible = false;
                    BarraSeletorOperacao.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoOperacaoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.OperacaoAlarmes:
                    BarraSeletorOperacao.IsVisible = false;
                    BarraSeletorOperacao.SelectedIndex = 1;

                    ContentConfiguracao.Content = apresentacaoListaDeAlarmesTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                // The four GPS branches use bar indices 0 to 3, in the same order as the GPS
                // handler's cases: information, settings, antenna offset, implement offset.
                case OpcoesDeMenuTelas.GPSInformacoes:
                    BarraSeletorGPS.IsVisible = true;
                    BarraSeletorGPS.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoInformacoesGpsEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.GPSConfiguracoes:
                    BarraSeletorGPS.IsVisible = true;
                    BarraSeletorGPS.SelectedIndex = 1;

                    ContentConfiguracao.Content = apresentacaoConfiguracoesGpsEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.GPSDeslocamentoAntena:
                    BarraSeletorGPS.IsVisible = true;
                    BarraSeletorGPS.SelectedIndex = 2;

                    ContentConfiguracao.Content = apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.GPSDeslocamentoImplemento:
                    BarraSeletorGPS.IsVisible = true;
                    BarraSeletorGPS.SelectedIndex = 3;

                    ContentConfiguracao.Content = apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.DadosModoRelatorioAutomatico:
                    // The Dados bar stays hidden. Index 0 selects the automatic report and index 1
                    // the GPS map, matching the Dados handler.
                    BarraSeletorDados.IsVisible = false;
                    BarraSeletorDados.SelectedIndex = 0;
                    ContentConfiguracao.Content = apresentacaoRelatorioEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.DadosModoMapaGps:
                    BarraSeletorDados.IsVisible = false;
                    BarraSeletorDados.SelectedIndex = 1;
                    ContentConfiguracao.Content = apresentacaoMapaEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.Motor:
                    // Motor and Veiculo each have a single screen, so their bars are reset to
                    // index 0 and kept hidden.
                    BarraSeletorMotor.IsVisible = false;
                    BarraSeletorMotor.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;

                case OpcoesDeMenuTelas.Veiculo:
                    BarraSeletorVeiculo.IsVisible = false;
                    BarraSeletorVeiculo.SelectedIndex = 0;

                    ContentConfiguracao.Content = apresentacaoConfiguracaoSecaoEletricoTaxaFixa;
                    BarraEsquerdaExpander.IsExpanded = false;
                    break;
            }
        }

        /// <summary>
        /// Handles a selection change on the System bar. It clears every sub-bar's visibility and
        /// then lets the central switch show the screen for the selected tab. That switch makes the
        /// System bar visible again.
        /// </summary>
        private void SolribexTabControl_BarraSeletorSistema(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while the bar's field is still unassigned, for example if a selection
            // event arrives before the named controls are set. Only this bar is checked; the other
            // seven fields are then used without checks.
            if (BarraSeletorSistema == null)
                return;

            // All eight sub-bars are hidden first, so only the bar that the chosen branch re-shows
            // stays on screen.
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;

            // Any index other than 1, including -1 when nothing is selected, falls to the default
            // and shows the main System screen.
            switch (BarraSeletorSistema.SelectedIndex)
            {
                case 0:
                default:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Sistema);
                    break;
                case 1:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.SistemaInformacao);
                    break;
            }
        }

        /// <summary>
        /// The Dose bar has a single screen, so its selected index is not read. Every change leads
        /// to the Dose screen.
        /// </summary>
        private void SolribexTabControl_BarraSeletorDose(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorDose == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Dose);
        }

        /// <summary>
        /// Handles the Calibrar bar. After hiding all bars, it maps the selected tab to one of
        /// three calibration screens, and the central switch then re-shows this bar.
        /// </summary>
        private void SolribexTabControl_BarraSeletorCalibrar(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorCalibrar == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            // Example: choosing tab 2 calls the switch with CalibrarTabelaDosagem. That branch
            // writes index 2, which is already selected, so the selection does not change and the
            // dosage table presenter is shown. Indices outside 0 to 2 show the RPM test.
            switch (BarraSeletorCalibrar.SelectedIndex)
            {
                case 0:
                default:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.CalibrarRPMMaximoMotor);
                    break;
                case 1:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.CalibrarTesteCalibracao);
                    break;
                case 2:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.CalibrarTabelaDosagem);
                    break;
            }
        }

        /// <summary>
        /// Handles the Operacao bar: index 1 shows the alarm list, and index 0 or any other value
        /// shows the operation screen. The switch leaves this bar hidden.
        /// </summary>
        private void SolribexTabControl_BarraSeletorOperacao(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorOperacao == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            switch (BarraSeletorOperacao.SelectedIndex)
            {
                case 0:
                default:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Operacao);
                    break;
                case 1:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.OperacaoAlarmes);
                    break;
            }
        }

        /// <summary>
        /// Handles the GPS bar. Its four tabs select information, settings, antenna offset and
        /// implement offset.
        /// </summary>
        private void SolribexTabControl_BarraSeletorGPS(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorGPS == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;

            // Any index other than 1, 2 or 3, including -1, falls back to the GPS information
            // screen.
            switch (BarraSeletorGPS.SelectedIndex)
            {
                case 0:
                default:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.GPSInformacoes);
                    break;
                case 1:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.GPSConfiguracoes);
                    break;
                case 2:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.GPSDeslocamentoAntena);
                    break;
                case 3:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.GPSDeslocamentoImplemento);
                    break;
            }
        }

        /// <summary>
        /// Handles the Dados bar: index 1 shows the GPS map, and index 0 or any other value shows
        /// the automatic report.
        /// </summary>
        private void SolribexTabControl_BarraSeletorDados(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorDados == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            switch (BarraSeletorDados.SelectedIndex)
            {
                case 0:
                default:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.DadosModoRelatorioAutomatico);
                    break;
                case 1:
                    FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.DadosModoMapaGps);
                    break;
            }
        }

        /// <summary>
        /// The Motor bar maps to a single screen whatever its index, and the switch leaves the bar
        /// hidden.
        /// </summary>
        private void SolribexTabControl_BarraSeletorMotor(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorMotor == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Motor);
        }

        /// <summary>
        /// The Veiculo bar always leads to the section configuration presenter, and the switch
        /// leaves the bar hidden.
        /// </summary>
        private void SolribexTabControl_BarraSeletorVeiculo(object sender, SelectionChangedEventArgs e)
        {
            if (BarraSeletorVeiculo == null) return;
            BarraSeletorSistema.IsVisible = false;
            BarraSeletorMotor.IsVisible = false;
            BarraSeletorDose.IsVisible = false;
            BarraSeletorCalibrar.IsVisible = false;
            BarraSeletorOperacao.IsVisible = false;
            BarraSeletorDados.IsVisible = false;
            BarraSeletorGPS.IsVisible = false;
            BarraSeletorVeiculo.IsVisible = false;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Veiculo);
        }

        /// <summary>
        /// Toggles the configuration menu flag on the model. Both directions reset the content to
        /// the default screen through the Nenhum branch.
        /// </summary>
        private void ExibirConteudoMenuConfiguracao()
        {
            // Opening configuration clears the Dados and Operacao flags, so this menu cannot be
            // open at the same time as either of them.
            if (!ModeloApresentacao.ExibirOcultarOpcoesConfiguracao)
            {
                ModeloApresentacao.ExibirOcultarOpcoesConfiguracao = true;
                ModeloApresentacao.ExibirOcultarOpcoesDados = false;
                ModeloApresentacao.ExibirOcultarOpcoesOperacao = false;

                // The switch reopens the sidebar and shows the application-type presenter as the
                // entry screen of the menu.
                FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Nenhum);
            }
            else
            {
                // Closing also returns to the default screen. It then hides six sub-bars; Motor
                // and Veiculo keep whatever visibility they had.
                ModeloApresentacao.ExibirOcultarOpcoesConfiguracao = false;

                FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.Nenhum);
                BarraSeletorSistema.IsVisible = false;
                BarraSeletorDose.IsVisible = false;
                BarraSeletorCalibrar.IsVisible = false;
                BarraSeletorOperacao.IsVisible = false;
                BarraSeletorDados.IsVisible = false;
                BarraSeletorGPS.IsVisible = false;
            }
        }

        /// <summary>
        /// Toggles the operation menu flag. Unlike the configuration toggle, it never changes the
        /// displayed content or the sub-bars.
        /// </summary>
        private void ExibirConteudoMenuOperacao()
        {
            if (!ModeloApresentacao.ExibirOcultarOpcoesOperacao)
            {
                // Opening operation clears the configuration and Dados flags, the same
                // one-open-at-a-time rule the other two toggles follow.
                ModeloApresentacao.ExibirOcultarOpcoesOperacao = true;
                ModeloApresentacao.ExibirOcultarOpcoesConfiguracao = false;
                ModeloApresentacao.ExibirOcultarOpcoesDados = false;
            }
            else
            {
                // Closing only clears this menu's flag; the other two flags stay false from when
                // this menu was opened, unless changed elsewhere.
                ModeloApresentacao.ExibirOcultarOpcoesOperacao = false;
            }
        }

        /// <summary>
        /// Toggles the data menu flag. Opening it clears the configuration and operation flags, and
        /// closing clears only its own. Content and sub-bars are left untouched.
        /// </summary>
        private void ExibirConteudoMenuDados()
        {
            if (!ModeloApresentacao.ExibirOcultarOpcoesDados)
            {
                ModeloApresentacao.ExibirOcultarOpcoesDados = true;
                ModeloApresentacao.ExibirOcultarOpcoesConfiguracao = false;
                ModeloApresentacao.ExibirOcultarOpcoesOperacao = false;
            }
            else
            {
                ModeloApresentacao.ExibirOcultarOpcoesDados = false;
            }
        }
    }
}
