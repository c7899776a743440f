/*
 * Enforces a single selection across ten toggle buttons of this view and mirrors it into twelve
 * boolean Btn flags of the same partial class. FuncaoMarcarDesmarcar walks the buttons in a fixed
 * order: Sistema, Motor, Dose, Calibrar, GPS, Veiculo, Operacao, Alarmes, MapaTrabalho, Relatorio.
 * The first button found unchecked becomes the only checked one, and its matching flag becomes the
 * only true flag. Buttons and flags are both referenced here but declared in the class's other
 * parts.
 */
using System;
using System.ComponentModel;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// Picks its target from the current IsChecked states, not from which button raised the call.
    /// Trace: if only BottaoSistema is checked, BotaoMotor is the first unchecked button, so Motor
    /// becomes selected. On the next call BottaoSistema is unchecked, so selection returns to
    /// Sistema. While both of those are plain true/false, repeated calls alternate between them and
    /// never reach a later button. If every button is true or null, no branch runs and nothing
    /// changes.
    /// </summary>
    private void FuncaoMarcarDesmarcar()
    {
        // IsChecked is a nullable bool, so comparing with false matches only an explicit false. A
        // button in the null (indeterminate) state is passed over as if it were checked.
        if(BottaoSistema.IsChecked == false)
        {
            // Each branch writes every one of the ten buttons, not just the one it selects. This
            // leaves exactly one checked button whatever the prior state was, even when several
            // were checked before.
            BottaoSistema.IsChecked = true;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            // The Btn flags are written in a different order from the buttons above, but each
            // branch still sets the flag paired with its chosen button to true and all others to
            // false.
            BtnSistemas = true;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            // BtnDados has no toggle button in this method and is cleared in every branch.
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            // BtnConfiguracao, like BtnDados, is cleared in every branch and never set to true
            // here.
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoMotor.IsChecked == false)
        {
            // This branch is reached only when BottaoSistema is already true or null, so selecting
            // Motor also unchecks Sistema.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = true;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = true;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoDose.IsChecked == false)
        {
            // This branch is reached only when Sistema and Motor are each true or null. Dose is
            // the third candidate in the scan order.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = true;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = true;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoCalibrar.IsChecked == false)
        {
            // Calibrar is chosen only after the three earlier buttons were found checked or null.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = true;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = true;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoGPS.IsChecked == false)
        {
            // GPS is the fifth candidate. It is reached only when the four buttons before it are
            // not explicitly false.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = true;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = true;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoVeiculo.IsChecked == false)
        {
            // Veiculo comes sixth in the scan even though BtnVeiculo is written third among the
            // flags. What pairs them is the true value, not the position.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = true;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = true;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoOperacao.IsChecked == false)
        {
            // Operacao is the seventh candidate in the scan order.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = true;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = true;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoAlarmes.IsChecked == false)
        {
            // Alarmes is the eighth candidate. Its branch sets BtnAlarmes, placed after
            // BtnMapaTrabalho in the flag list.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = true;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = true;
            BtnRelatorio = false;
        }
        else if(BotaoMapaTrabalho.IsChecked == false)
        {
            // MapaTrabalho is the ninth candidate and requires all eight earlier buttons to be
            // true or null.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = true;
            BotaoRelatorio.IsChecked = false;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = true;
            BtnAlarmes = false;
            BtnRelatorio = false;
        }
        else if(BotaoRelatorio.IsChecked == false)
        {
            // Relatorio is the last candidate. If it too is true or null, the method falls through
            // without changing any button or flag.
            BottaoSistema.IsChecked = false;
            BotaoMotor.IsChecked = false;
            BotaoDose.IsChecked = false;
            BotaoCalibrar.IsChecked = false;
            BotaoGPS.IsChecked = false;
            BotaoVeiculo.IsChecked = false;
            BotaoOperacao.IsChecked = false;
            BotaoAlarmes.IsChecked = false;
            BotaoMapaTrabalho.IsChecked = false;
            BotaoRelatorio.IsChecked = true;
            BtnSistemas = false;
            BtnMotor = false;
            BtnVeiculo = false;
            BtnCalibrar = false;
            BtnGPS = false;
            BtnDados = false;
            BtnOperacao = false;
            BtnDose = false;
            BtnConfiguracao = false;
            BtnMapaTrabalho = false;
            BtnAlarmes = false;
            // No else branch follows, so when no button is explicitly unchecked the previous flag
            // values stay as they were.
            BtnRelatorio = true;
        }
    }
}
