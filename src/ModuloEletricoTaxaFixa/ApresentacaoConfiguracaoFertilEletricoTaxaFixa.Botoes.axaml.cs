/*
 * Drives the left-menu toggle buttons of the fixed-rate electric configuration screen. Each tap
 * handler flips its own flag, clears the flags of the other menu buttons and hides the selector
 * tab bars. Only when its own flag ends up true does a handler request a configuration screen
 * through FuncaoShowScreenConfiguracaoAction and call UncheckAllOtherButtons. Most handlers also
 * show and reset one selector bar at that point. The flags are private properties whose setters
 * raise PropertyChanged only on a real change, and the buttons built in the layout part bind
 * IsChecked to these names. BotaoVoltar_OnTapped resets the bars and the content, then asks for
 * the 2D or 3D navigation screen.
 */
using System;
using Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa
{
    /// <summary>
    /// Checked state of the Sistema menu button, whose IsChecked is bound to this name by
    /// CriarBotaoOpcao. Like every Btn property here, the setter returns early when the value is
    /// unchanged, so clearing a flag that is already false raises no notification.
    /// </summary>
    private bool BtnSistemas
    {
        get => btnSistemas;
        set
        {
            if (btnSistemas == value)
                return;
            btnSistemas = value;
            OnPropertyChanged(nameof(BtnSistemas));
        }
    }

    private bool BtnMotor
    {
        get => btnMotor;
        set
        {
            if (btnMotor == value)
                return;
            btnMotor = value;
            OnPropertyChanged(nameof(BtnMotor));
        }
    }

    private bool BtnVeiculo
    {
        get => btnVeiculo;
        set
        {
            if (btnVeiculo == value)
                return;
            btnVeiculo = value;
            OnPropertyChanged(nameof(BtnVeiculo));
        }
    }

    private bool BtnCalibrar
    {
        get => btnCalibrar;
        set
        {
            if (btnCalibrar == value)
                return;
            btnCalibrar = value;
            OnPropertyChanged(nameof(BtnCalibrar));
        }
    }

    private bool BtnGPS
    {
        get => btnGPS;
        set
        {
            if (btnGPS == value)
                return;
            btnGPS = value;
            OnPropertyChanged(nameof(BtnGPS));
        }
    }

    private bool BtnDados
    {
        get => btnDados;
        set
        {
            if (btnDados == value)
                return;
            btnDados = value;
            OnPropertyChanged(nameof(BtnDados));
        }
    }

    private bool BtnOperacao
    {
        get => btnOperacao;
        set
        {
            if (btnOperacao == value)
                return;
            btnOperacao = value;
            OnPropertyChanged(nameof(BtnOperacao));
        }
    }

    private bool BtnDose
    {
        get => btnDose;
        set
        {
            if (btnDose == value)
                return;
            btnDose = value;
            OnPropertyChanged(nameof(BtnDose));
        }
    }

    /// <summary>
    /// None of the tap handlers in this part set or clear this flag, unlike the other Btn flags.
    /// </summary>
    private bool BtnConfiguracao
    {
        get => btnConfiguracao;
        set
        {
            if (btnConfiguracao == value)
                return;
            btnConfiguracao = value;
            OnPropertyChanged(nameof(BtnConfiguracao));
        }
    }

    private bool BtnMapaTrabalho
    {
        get => btnMapaTrabalho;
        set
        {
            if (btnMapaTrabalho == value)
                return;
            btnMapaTrabalho = value;
            OnPropertyChanged(nameof(BtnMapaTrabalho));
        }
    }

    private bool BtnAlarmes
    {
        get => btnAlarmes;
        set
        {
            if (btnAlarmes == value)
                return;
            btnAlarmes = value;
            OnPropertyChanged(nameof(BtnAlarmes));
        }
    }

    private bool BtnRelatorio
    {
        get => btnRelatorio;
        set
        {
            if (btnRelatorio == value)
                return;
            btnRelatorio = value;
            OnPropertyChanged(nameof(BtnRelatorio));
        }
    }

    /// <summary>
    /// Hands one device monitor to two children: the map presenter's model and the application
    /// configuration presenter.
    /// </summary>
    public void SetMonitorDispositivos(MonitorDispositivos monitorDispositivos)
    {
        // Rejecting null before either call means neither child is updated when the argument is
        // missing.
        ArgumentNullException.ThrowIfNull(monitorDispositivos);
        apresentacaoMapaEletricoTaxaFixa.ModeloApresentacao.SetMonitorDispositivos(monitorDispositivos);
        apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa.SetMonitorDispositivos(monitorDispositivos);
    }

    /// <summary>
    /// Public entry for the operation (Ajustes) button, also reached from BotaoOperacao_OnTapped
    /// once the sender is known to be a VToggleButton. Example: a first tap sets BtnOperacao true,
    /// shows BarraSeletorOperacao on tab 0 and requests the Barra de Força screen. A second tap
    /// sets it false, so only the clearing and hiding steps run and no screen is requested.
    /// </summary>
    public void BotaoOperacaoOnTapped(VToggleButton buttonPressed)
    {
        // Toggling instead of setting true is what lets a second tap uncheck the button.
        BtnOperacao = !BtnOperacao;
        // The other menu flags are cleared so that at most one menu button stays checked.
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnDose = false;
        BtnGPS = false;
        BtnDados = false;
        BtnCalibrar = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        // Other bars are hidden before the conditional show below, so only this button's bar can
        // end up visible from this call.
        BarraSeletorDose.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnOperacao)
        {
            BarraSeletorOperacao.IsVisible = true;
            // Resetting to tab 0 makes the bar start on its first tab however it was left.
            BarraSeletorOperacao.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoBarradeForca);
            UncheckAllOtherButtons(buttonPressed);
        }
    }

    /// <summary>
    /// Alarm-list button. It shares BarraSeletorOperacao with the operation button but requests the
    /// alarms screen, and it follows the same toggle rule.
    /// </summary>
    public void BotaoListaDeAlarmesOnTapped(VToggleButton buttonPressed)
    {
        BtnAlarmes = !BtnAlarmes;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnDose = false;
        BtnGPS = false;
        BtnDados = false;
        BtnCalibrar = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnOperacao = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnAlarmes)
        {
            // BarraSeletorOperacao holds only the ConfOperacao tab, so index 0 is that tab here as
            // well.
            BarraSeletorOperacao.IsVisible = true;
            BarraSeletorOperacao.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoAlarmes);
            UncheckAllOtherButtons(buttonPressed);
        }
    }

    /// <summary>
    /// Data button. On a check it shows BarraSeletorDados on tab 0, the ConfRelatorio tab, and
    /// requests the data configuration screen.
    /// </summary>
    public void BotaoDadosOnTapped(VToggleButton buttonPressed)
    {
        BtnDados = !BtnDados;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnDose = false;
        BtnGPS = false;
        BtnOperacao = false;
        BtnCalibrar = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnDados)
        {
            BarraSeletorDados.IsVisible = true;
            BarraSeletorDados.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoDados);
            UncheckAllOtherButtons(buttonPressed);
        }
    }
    /// <summary>
    /// Raises PropertyChanged with the given name. Each Btn setter calls it after storing the new
    /// value, so listeners read the updated value.
    /// </summary>
    protected void OnPropertyChanged(string propertyName)
    {
        // With no subscriber the event is null and nothing is raised.
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new(propertyName));
        }
    }

    private void UncheckAllOtherButtons(VToggleButton checkedButton)
    {
        foreach (var button in buttonList)
        {
        }
    }

    /// <summary>
    /// These Tapped handlers act only on VToggleButton senders; any other sender returns without
    /// touching any state.
    /// </summary>
    private void BotaoOperacao_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;

        BotaoOperacaoOnTapped(vToggleButton);
    }
    private void BotaoListaDeAlarmes_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;

        BotaoListaDeAlarmesOnTapped(vToggleButton);
    }
    
    private void BotaoDados_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;

        BotaoDadosOnTapped(vToggleButton);
    }

    /// <summary>
    /// Sistema button. On a check it shows BarraSeletorSistema at tab 0, the ConfConfigDoAplicativo
    /// tab, and requests the SistemaNR configuration screen.
    /// </summary>
    private void BottaoSistemaOnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnSistemas = !BtnSistemas;
        BtnMotor = false;
        BtnVeiculo = false;
        BtnCalibrar = false;
        BtnGPS = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnDose = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnSistemas)
        {
            BarraSeletorSistema.IsVisible = true;
            BarraSeletorSistema.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoSistemaNR);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// Motor button. On a check it only requests the motor configuration screen; this handler shows
    /// no selector bar.
    /// </summary>
    private void BotaoMotor_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnMotor = !BtnMotor;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnCalibrar = false;
        BtnGPS = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnDose = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnMotor)
        {
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoMotor);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// Dose button. On a check it requests the fixed-rate dose calibration screen and, like the
    /// motor button, shows no selector bar.
    /// </summary>
    private void BotaoDose_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnDose = !BtnDose;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnCalibrar = false;
        BtnGPS = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorSistema.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnDose)
        {
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoCalibrarSistemaDoseTaxaFixa);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// Work-map button. It reuses the data bar rather than having its own, and requests the
    /// fixed-rate map screen.
    /// </summary>
    private void BotaoMapa_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnMapaTrabalho = !BtnMapaTrabalho;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnCalibrar = false;
        BtnGPS = false;
        BtnDose = false;
        BtnOperacao = false;
        BtnMotor = false;
        BtnDados = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnMapaTrabalho)
        {
            BarraSeletorDados.IsVisible = true;
            // Index 1 is ConfMapaTrabalho, the second tab added to BarraSeletorDados after
            // ConfRelatorio.
            BarraSeletorDados.SelectedIndex = 1;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoMapaTaxaFixa);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// Calibrar button. On a check it shows BarraSeletorCalibrar at tab 0, the
    /// ConfConfigDoRpmMaximo tab, and requests the application-specific calibration screen.
    /// </summary>
    private void BotaoCalibrar_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnCalibrar = !BtnCalibrar;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnDose = false;
        BtnGPS = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnCalibrar)
        {
            BarraSeletorCalibrar.IsVisible = true;
            BarraSeletorCalibrar.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoCalibrarSistemaEspecificoAplicacao);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// GPS button. On a check it shows BarraSeletorGPS at tab 0, the ConfInformacoesGps tab, and
    /// requests the GPS configuration screen.
    /// </summary>
    private void BotaoGPS_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnGPS = !BtnGPS;
        BtnSistemas = false;
        BtnVeiculo = false;
        BtnDose = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnCalibrar = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        if (BtnGPS)
        {
            BarraSeletorGPS.IsVisible = true;
            BarraSeletorGPS.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoGPSConfiguracao);
            UncheckAllOtherButtons(vToggleButton);
        }
    }

    /// <summary>
    /// Vehicle button. It toggles BtnVeiculo and, on a check, resets BarraSeletorVeiculo to tab 0
    /// and requests the vehicle calibration screen.
    /// </summary>
    private void BotaoVeiculo_OnTapped(object? sender, TappedEventArgs e)
    {
        if (sender is not VToggleButton vToggleButton)
            return;
        BtnVeiculo = !BtnVeiculo;
        BtnSistemas = false;
        BtnGPS = false;
        BtnDose = false;
        BtnDados = false;
        BtnOperacao = false;
        BtnCalibrar = false;
        BtnMotor = false;
        BtnMapaTrabalho = false;
        BtnAlarmes = false;
        BtnRelatorio = false;

        BarraSeletorDose.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;

        if (BtnVeiculo)
        {
            BarraSeletorVeiculo.IsVisible = false;
            BarraSeletorVeiculo.SelectedIndex = 0;
            FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.FuncaoShowScreenConfiguracaoCalibrarSistemaVeiculo);
            UncheckAllOtherButtons(vToggleButton);
        }

    }

    /// <summary>
    /// Back button. It hides all eight selector bars, collapses the left menu and restores the
    /// application-type presenter before navigating away. The Btn flags are left as they are.
    /// </summary>
    private void BotaoVoltar_OnTapped(object? sender, TappedEventArgs e)
    {
        BarraSeletorDose.IsVisible = false;
        BarraSeletorSistema.IsVisible = false;
        BarraSeletorCalibrar.IsVisible = false;
        BarraSeletorOperacao.IsVisible = false;
        BarraSeletorDados.IsVisible = false;
        BarraSeletorGPS.IsVisible = false;
        BarraSeletorMotor.IsVisible = false;
        BarraSeletorVeiculo.IsVisible = false;
        BarraEsquerdaExpander.IsExpanded = false;
        // Replaces whichever configuration screen was shown with the application-type presenter.
        ContentConfiguracao.Content = apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
        UncheckAllOtherButtons(new());

        // TelaNavegacaoMapa3D picks the return target: true sends ApresentacaoNavegacaoFertil3D,
        // false sends ApresentacaoNavegacaoFertil2D. DynamicInvoke passes the screen type inside
        // an object array, and the null-conditional skips the call when nothing is subscribed.
        if (TelaNavegacaoMapa3D)
        {
            ShowScreenAction?.DynamicInvoke([TiposTelas.ApresentacaoNavegacaoFertil3D]);
        }
        else
        {
            ShowScreenAction?.DynamicInvoke([TiposTelas.ApresentacaoNavegacaoFertil2D]);
        }
    }
}
