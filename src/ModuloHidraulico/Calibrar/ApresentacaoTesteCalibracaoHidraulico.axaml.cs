/*
 * Code-behind for a hydraulic calibration test screen. It switches the start, stop, save and
 * new-test buttons and a progress bar as a test runs, and adds up the weights typed into
 * pesoColetadoInput. On attach it prepares the presentation model's parameters. Only when a
 * controller exists does it also set the section count and subscribe to input changes and the
 * model's calibration-finished event. Detach removes those handlers and disposes the model.
 * Handlers change the UI through the model's SynchronizationContext.Send. Saving turns the
 * accumulated total into an average per test before running the save command.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;

public partial class ApresentacaoTesteCalibracaoHidraulico : 
	UserControl<ModeloApresentacaoTesteCalibracaoHidraulico, Void, Void>, INotifyPropertyChanged
{
	/// <summary>
	/// Number of the test being entered. It starts at 1, rises on each accepted new-test or save,
	/// and returns to 1 after a save.
	/// </summary>
	private int testeNumero = 1;
	private bool isSaveActive = false;
	public event PropertyChangedEventHandler? PropertyChanged;
	public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

	/// <summary>
	/// The setter raises PropertyChanged so anything bound to the test number refreshes.
	/// </summary>
	public int TesteNumero
	{
		get => testeNumero;
		set
		{
			testeNumero = value;
			OnPropertyChanged(nameof(TesteNumero));
		}
	}

	/// <summary>
	/// Plain backing field; setting this raises no PropertyChanged.
	/// </summary>
	public bool IsSaveActive
	{
		get => isSaveActive;
		set => isSaveActive = value;
	}

	public ApresentacaoTesteCalibracaoHidraulico()
	{
		this.InitializeComponent();
	}

	protected void OnPropertyChanged(string propertyName)
	{
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

	protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
	{
		base.OnAttachedToVisualTree(e);

		this.Loaded += Window_Loaded;

		this.ModeloApresentacao.InitializarParametrosAplicativoSpreader();
		this.ModeloApresentacao.ModeloApresentacaoConfiguracaoDoAplicativoHidraulico.UpdateParametrosAplicativo();

		// Section count and both subscriptions depend on the controller. Without one, the screen
		// never reacts to weight input or to the end of calibration.
		if (this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador != null)
		{
			this.ModeloApresentacao.ModeloApresentacaoConfiguracaoDoAplicativoHidraulico.QuantidadeSessao =
				this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Controlador.Secoes.Count;

			this.pesoColetadoInput.PropertyChanged += this.OnTextBoxTextChanged;

			this.ModeloApresentacao.EventCalibracaoFinalizou += ModeloApresentacao_EventCalibracaoFinalizou;
		}
	}

	protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
	{
		base.OnDetachedFromVisualTree(e);

		// Removing a delegate that was never added to a C# event does nothing, so these removals
		// run whether or not attach subscribed.
		this.Loaded -= Window_Loaded;

		this.ModeloApresentacao.Dispose();

		this.pesoColetadoInput.PropertyChanged -= this.OnTextBoxTextChanged;

		this.ModeloApresentacao.EventCalibracaoFinalizou -= ModeloApresentacao_EventCalibracaoFinalizou;
	}

	/// <summary>
	/// Returns the buttons to idle when the model reports the end of calibration. New test is
	/// enabled only if TesteInicializado is still true, meaning Stop was not pressed first.
	/// </summary>
	private void ModeloApresentacao_EventCalibracaoFinalizou(object sender, EventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			this.iniciarButton.IsEnabled = true;
			this.pararButton.IsEnabled = false;
			this.saveButton.IsEnabled = true;

			this.ProgressBar.IsVisible = false;
			this.ProgressBar.IsIndeterminate = false;

			if (this.ModeloApresentacao.TesteInicializado == true)
			{
				this.novoTesteButton.IsEnabled = true;
			}
			else
			{
				this.novoTesteButton.IsEnabled = false;
			}
		}, null);
	}

	private void PararButton_Click(object sender, RoutedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			this.pararButton.IsEnabled = false;
			this.iniciarButton.IsEnabled = true;
			this.ModeloApresentacao.TesteInicializado = false;

			this.ProgressBar.IsVisible = false;
		}, null);
	}

	/// <summary>
	/// Only VText changes matter. Blank or whitespace input disables both save and new test.
	/// </summary>
	private void OnTextBoxTextChanged(object sender, AvaloniaPropertyChangedEventArgs e)
	{
		if (e.Property == Solribex.Apresentacao.Avalonia.Inputs.VTextBoxWithLabel.VTextProperty)
		{
			this.saveButton.IsEnabled = !string.IsNullOrWhiteSpace(this.pesoColetadoInput.VText);
			this.novoTesteButton.IsEnabled = !string.IsNullOrWhiteSpace(this.pesoColetadoInput.VText);
		}
	}

	private void AbrirPopUpAtencao_Click(object sender, RoutedEventArgs e)
	{
		// Closes the warning popup before opening the start-test dialog, so the two are not shown
		// together.
		this.PerigoPopUp.CloseDialogCommand.Execute(null);
		this.iniciarTeste.OpenDialogCommand.Execute(null);
	}

	private void IniciarTest_OnTapped(object sender, TappedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			// The start command always runs. The running state (stop enabled, indeterminate
			// progress) is applied only when RpmCalibracao is above RpmLimiteMinimoP1. For
			// example, 300 against a minimum of 400 leaves the buttons unchanged.
			this.ModeloApresentacao.ComandoIniciarTesteFertilPeso.Execute(null);

			if (!(this.ModeloApresentacao.ParametrosAplicativoSpreader.RpmCalibracao <= this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.Parametros.RpmLimiteMinimoP1))
			{
				this.iniciarButton.IsEnabled = false;
				this.pararButton.IsEnabled = true;
				this.ModeloApresentacao.TesteInicializado = true;

				this.ProgressBar.IsVisible = true;
				this.ProgressBar.IsIndeterminate = true;
			}
		}, null);
	}

	private void NaoIniciarTest_OnTapped(object sender, TappedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			// Resets only when a test is shown as running, which is signalled by an enabled stop
			// button.
			if (this.pararButton.IsEnabled == true)
			{
				this.pararButton.IsEnabled = false;
				this.iniciarButton.IsEnabled = true;
				this.ModeloApresentacao.TesteInicializado = false;
			}
		}, null);
	}

	private void CancelarTeste_Click(object sender, RoutedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			if (this.pararButton.IsEnabled == true)
			{
				this.pararButton.IsEnabled = false;
				this.iniciarButton.IsEnabled = true;
				this.ModeloApresentacao.TesteInicializado = false;
			}
		}, null);
	}

	private void NovoTesteButton_Click(object sender, RoutedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			this.TesteNumero++;
			// An empty field counts as a weight of 1. Unparsable text undoes the increment and
			// adds nothing.
			float pesoC = 1;

			if (!string.IsNullOrEmpty(this.pesoColetadoInput.VText))
			{
				// Parsing uses the current culture, so under pt-BR "1,5" reads as 1.5.
				if (!float.TryParse(this.pesoColetadoInput.VText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out pesoC))
				{
					this.TesteNumero--;
					return;
				}
			}

			this.ModeloApresentacao.PesoTotalColetadoCompleto += pesoC;


			this.ProgressBar.IsVisible = false;
		}, null);
	}

	private void SaveButton_Click(object sender, RoutedEventArgs e)
	{
		this.ModeloApresentacao.SynchronizationContext.Send(_ =>
		{
			this.TesteNumero++;
			int quantidadeTest = 1;
			float pesoC = 1;

			if (!string.IsNullOrEmpty(this.pesoColetadoInput.VText))
			{
				if (!float.TryParse(this.pesoColetadoInput.VText, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out pesoC))
				{
					this.TesteNumero--;
					return;
				}
			}

			// After the increment, testeNumero minus one is the number of weights summed. Example:
			// new tests with 2 and 3 bring testeNumero to 3. Saving with 4 brings it to 4, so the
			// total is 9 and quantidadeTest is 3, giving an average of 3.
			if (this.testeNumero != 1)
				quantidadeTest = this.testeNumero - 1;

			this.ModeloApresentacao.PesoTotalColetadoCompleto += pesoC;
			// The average is stored as text in the current culture before the save command runs.
			this.ModeloApresentacao.PesoTotalColetado = (this.ModeloApresentacao.PesoTotalColetadoCompleto / quantidadeTest).ToString(CultureInfo.CurrentCulture);
			this.ModeloApresentacao.ComandoSalvarNovaCalibracao.Execute(null);
			this.salvarTeste.CloseDialogCommand.Execute(null);
			// Clears the input, counter and running total so the next calibration starts fresh.
			this.pesoColetadoInput.VText = String.Empty;
			this.salvarTeste.IsEnabled = true;
			this.saveButton.IsEnabled = true;
			this.TesteNumero = 1;
			this.ModeloApresentacao.PesoTotalColetadoCompleto = 0;
		}, null);
	}

	private void Window_Loaded(object sender, RoutedEventArgs e)
	{
		// Resets to idle only when the controller reports no calibration in progress. Otherwise
		// the running state is left as it is.
		if (this.ModeloApresentacao.ModeloAplicacaoControladorFertilMotorHidraulico.TesteEmDesenvolvimentoCalibra == false)
		{
			this.ProgressBar.IsVisible = false;
			this.iniciarButton.IsEnabled = true;
			this.pararButton.IsEnabled = false;
			this.ModeloApresentacao.TesteInicializado = false;
		}
	}
}
