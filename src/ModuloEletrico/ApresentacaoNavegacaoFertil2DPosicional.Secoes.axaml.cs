/*
 * Builds the positional-navigation control and its section buttons. The constructor loads the
 * XAML, event wiring runs the base step before the section button's own, and machine wiring
 * registers NotifyFromHmiHandler with the application model for HmiAplicativoFertil.
 * CriarBotaoSecao makes one button per navigation item: its look comes from the item's Ativo,
 * Selecionado and Nome, and whether it is enabled comes from flags on the enclosing control. A
 * click is re-queued onto the current task's thread, or posted to the UI thread, before
 * SelecionarPosicionalPadrao runs with the button's item.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Threading;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Converters;
using Solribex.Apresentacao.Avalonia.EventArgs;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Sequenciar;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico
{
	public partial class ApresentacaoNavegacaoFertil2DPosicional : UserControl<ModeloApresentacaoNavegacaoPosicional, Collection<Tuple<Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils.TypeOfCommand, System.Windows.Input.ICommand>>, EmptyValueParameter>, INotifyPropertyChanged
	{
		//-----------------------------------------------------------------------
		public ApresentacaoNavegacaoFertil2DPosicional() : base()
		{
			// Loads the markup first, so that anything declared in XAML exists before later wiring
			// uses it.
			AvaloniaXamlLoader.Load(this);
		}

		//-----------------------------------------------------------------------
		public override bool ConectarEventosApresentacao()
		{
			// The base wiring runs first, and a false result stops the chain, so the section
			// button is then left unwired.
			if (!base.ConectarEventosApresentacao())
				return false;

			if (!ButtonSecao.ConectarEventosApresentacao())
				return false;

			return true;
		}

    //-----------------------------------------------------------
    /// <summary>
    /// Conectar os campos de entrada com o comando de processamento da tela
    /// </summary>
    public override bool ConectarEventosMaquinaHMI(Action<string> writeOutputToHmi, Action<string> errorToHMI, Action<string> inputValidockAction)
    {
      // A failed handler registration is reported as false, the same as the presentation wiring.
      if(!ModeloApresentacaoAplicativo.ModeloAplicacaoAplicativo.ConectarHandlerMaquina(NotifyFromHmiHandler, TargetDeviceType.HmiAplicativoFertil))
        return false;
      return true;
    }

		//-----------------------------------------------------------
		private void ButtonSecao_OnClick(object sender, RoutedEventArgs e)
		{
			// Esse evento é disparado do componente StatusButton quando clicado. O StatusButton ficou compartilhado e
			// criar outro componente para esse comportamento seria passar por cima das características que o componente
			// padronizado oferece

			if(!TryGetFromCurrentThreadTaskQueue(ButtonSecao_OnClick, sender, e))
			{
				// Essa lógica deve ser enviada para a thread da tarefa corrente. Caso não seja possível obter a tarefa corrente, usa a thread da tela
				Dispatcher.UIThread.Post(() =>
																 {
																	 // Clicks from any sender other than a VStatusButton
																	 // are ignored.
																	 if(sender is VStatusButton buttonMudaSecao)
																	 {
																		 // If the DataContext is not a TTagnetUuidPosicao,
																		 // uuidPosicional is null and that null is still
																		 // passed to the command.
																		 var uuidPosicional = buttonMudaSecao.DataContext as TTagnetUuidPosicao;

																		 ModeloApresentacaoMaquina.SelecionarPosicionalPadrao.Execute(uuidPosicional);
																	 }
																 });
			}
		}

		//-----------------------------------------------------------
		/// <summary>
		/// Botão de seção exibido para cada item da navegação posicional
		/// </summary>
		private VStatusButton CriarBotaoSecao()
		{
			var buttonSecao = new VStatusButton
			{
				Width = 82,
				Height = 75,
				Margin = new Thickness(3),
				CornerRadius = new CornerRadius(8),
				FontWeight = FontWeight.ExtraBold,
				VTemplateType = TemplateType.Texto,
				VTextFontSize = 28
			};

			// Both Direct and Bubble are listed, so the handler fires whether the click is raised
			// on the button itself or bubbles up from inside it.
			buttonSecao.AddHandler(Button.ClickEvent, ButtonSecao_OnClick, RoutingStrategies.Direct | RoutingStrategies.Bubble);

			// Ativo sets both the checked colours, through the On converter, and the unchecked
			// colours, through the Off converter, so an active section is coloured in either
			// state.
			buttonSecao.Bind(VStatusButton.VCheckedBackground1Property, new Binding("Ativo") { Converter = ConvertersFertil.BooleanToCorteStatusOnColorConverter, Mode = BindingMode.OneWay });
			buttonSecao.Bind(VStatusButton.VCheckedTextForegroundProperty, new Binding("Ativo") { Converter = ConvertersFertil.BooleanToCorteStatusOnColorConverter, Mode = BindingMode.OneWay });
			// OneWay means toggling the button never writes back to Selecionado; the checked state
			// only follows the item.
			buttonSecao.Bind(VStatusButton.VIsCheckedProperty, new Binding("Selecionado") { Mode = BindingMode.OneWay });
			buttonSecao.Bind(VStatusButton.VTextProperty, new Binding("Nome"));
			buttonSecao.Bind(VStatusButton.VUncheckedBackground1Property, new Binding("Ativo") { Converter = ConvertersFertil.BooleanToCorteStatusOffColorConverter, Mode = BindingMode.OneWay });
			buttonSecao.Bind(VStatusButton.VUncheckedTextForegroundProperty, new Binding("Ativo") { Converter = ConvertersFertil.BooleanToCorteStatusOffColorConverter, Mode = BindingMode.OneWay });

			// Enabled when (PermiteTrocarPosicional AND HabilitarSelecaoPosicional) OR
			// EmManutencao. For example, true, false, false gives false, so the button is
			// disabled, while EmManutencao true enables it whatever the other two flags are.
			buttonSecao.Bind(InputElement.IsEnabledProperty, new MultiBinding
			{
				Converter = BoolConverters.Or,
				Bindings =
				{
					new MultiBinding
					{
						Converter = BoolConverters.And,
						Bindings =
						{
							BindingNavegacao("ModeloAplicacaoAplicativo.PermiteTrocarPosicional"),
							BindingNavegacao("Configuracao.HabilitarSelecaoPosicional")
						}
					},
					BindingNavegacao("ModeloAplicacaoAplicativo.EmManutencao")
				}
			});

			return buttonSecao;
		}

		//-----------------------------------------------------------
		private static Binding BindingNavegacao(string caminho)
		{
			// The source is the nearest visual ancestor of this control type, not the item
			// DataContext, so these paths resolve only once the button sits in the visual tree
			// under this control.
			return new Binding("ModeloApresentacaoAplicativo." + caminho)
			{
				RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
				{
					AncestorType = typeof(ApresentacaoNavegacaoFertil2DPosicional),
					Tree = TreeType.Visual
				}
			};
		}
	}
}
