/*
 * Loads the control's XAML layout, then stores each named element it declares (the left expander,
 * toggle buttons, tab controls, tab items and content area) in the same-named field.
 */
#pragma warning disable CS0108
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System.ComponentModel;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Tab;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.TextBox;
using Solribex.Apresentacao.Avalonia.UserControl;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
{
	/// <summary>
	/// When loadXaml is false the layout is not loaded but lookups still run; with no name scope
	/// every field is set to null.
	/// </summary>
	public void InitializeComponent(bool loadXaml = true)
	{
		if (loadXaml)
		{
            AvaloniaXamlLoader.Load(this);
		}
		BarraEsquerdaExpander = (this.FindNameScope()?.Find<ButtonListExpander>("BarraEsquerdaExpander"));
		BottaoSistema = (this.FindNameScope()?.Find<VToggleButton>("BottaoSistema"));
		BotaoMotor = (this.FindNameScope()?.Find<VToggleButton>("BotaoMotor"));
		BotaoDose = (this.FindNameScope()?.Find<VToggleButton>("BotaoDose"));
		BotaoCalibrar = (this.FindNameScope()?.Find<VToggleButton>("BotaoCalibrar"));
		BotaoGPS = (this.FindNameScope()?.Find<VToggleButton>("BotaoGPS"));
		BotaoVeiculo = (this.FindNameScope()?.Find<VToggleButton>("BotaoVeiculo"));
		BotaoOperacao = (this.FindNameScope()?.Find<VToggleButton>("BotaoOperacao"));
		BotaoAlarmes = (this.FindNameScope()?.Find<VToggleButton>("BotaoAlarmes"));
		BotaoRelatorio = (this.FindNameScope()?.Find<VToggleButton>("BotaoRelatorio"));
		BotaoMapaTrabalho = (this.FindNameScope()?.Find<VToggleButton>("BotaoMapaTrabalho"));
		BarraSeletorSistema = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorSistema"));
		ConfConfigDoAplicativo = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfigDoAplicativo"));
		ConfInfoDoSistema = (this.FindNameScope()?.Find<SolribexTabItem>("ConfInfoDoSistema"));
		BarraSeletorDose = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorDose"));
		ConfDoseTeorica = (this.FindNameScope()?.Find<SolribexTabItem>("ConfDoseTeorica"));
		BarraSeletorCalibrar = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorCalibrar"));
		ConfConfigDoRpmMaximo = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfigDoRpmMaximo"));
		ConfCalibracao = (this.FindNameScope()?.Find<SolribexTabItem>("ConfCalibracao"));
		TabelaDeDoses = (this.FindNameScope()?.Find<SolribexTabItem>("TabelaDeDoses"));
		BarraSeletorMotor = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorMotor"));
		ConfConfigDoMotorEletrico = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfigDoMotorEletrico"));
		BarraSeletorOperacao = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorOperacao"));
		ConfOperacao = (this.FindNameScope()?.Find<SolribexTabItem>("ConfOperacao"));
		BarraSeletorDados = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorDados"));
		ConfRelatorio = (this.FindNameScope()?.Find<SolribexTabItem>("ConfRelatorio"));
		ConfMapaTrabalho = (this.FindNameScope()?.Find<SolribexTabItem>("ConfMapaTrabalho"));
		BarraSeletorGPS = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorGPS"));
		ConfInformacoesGps = (this.FindNameScope()?.Find<SolribexTabItem>("ConfInformacoesGps"));
		ConfConfiguracoesGps = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfiguracoesGps"));
		ConfConfiguracoesDeslocamentoAntenaGps = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfiguracoesDeslocamentoAntenaGps"));
		ConfConfiguracoesDeslocamentoImplementoGps = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfiguracoesDeslocamentoImplementoGps"));
		BarraSeletorVeiculo = (this.FindNameScope()?.Find<SolribexTabControl>("BarraSeletorVeiculo"));
		ConfConfiguracoesVeiculo = (this.FindNameScope()?.Find<SolribexTabItem>("ConfConfiguracoesVeiculo"));
		ContentConfiguracao = (this.FindNameScope()?.Find<ContentControl>("ContentConfiguracao"));
	}
}
