/*
 * Shows a confirmation popup when the start-test control is tapped, and runs the presentation
 * model's RPM test command only if the user picks the confirm button. Nothing happens when the
 * model has no controller attached.
 */
using System;

using Avalonia;
using Avalonia.Input;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.Interfaces;
using Solribex.Apresentacao.Avalonia.PopUp;
using System.Collections.Generic;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;

public partial class ApresentacaoTesteRPMMaximoEletricoTaxaFixa :
    UserControl<ModeloApresentacaoTesteRPMMaximoEletricoTaxaFixa, Void, Void>
{
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
    public ApresentacaoTesteRPMMaximoEletricoTaxaFixa()
    {
        // Loads the control's XAML markup, which wires the Tapped event to the handler below.
        InitializeComponent();
    }
    /// <summary>
    /// The handler is async void because it is an event handler, so it awaits the popup without
    /// blocking the UI thread.
    /// </summary>
    private async void IniciarTeste_OnTapped(object sender, TappedEventArgs e)
    {
        if (ModeloApresentacao.ModeloAplicacaoControladorFertilMotorEletricoTaxaFixa.Controlador == null) return;

        // Held in a variable so that the button label and the comparison below cannot drift apart.
        string iniciarTest = "Testar";

        var parametros = new MessageBoxCustomParams
        {
            ButtonDefinitions = new List<ButtonDefinition> {
                       new ButtonDefinition { Name = "Não" },
                       new ButtonDefinition { Name = iniciarTest },
                  },
            ContentHeader = "Atenção",
            ContentMessage = $"Evite acidentes com o dosador! Prepare o recipiente.\nGostaria de abrir a válvula ao máximo para testar o RPM ?\n",
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            CanResize = false,
            MaxWidth = 860,
            MaxHeight = 285,
            SizeToContent = SizeToContent.WidthAndHeight,
            ShowInCenter = true,
            Topmost = false
        };

        var box = VMessageBoxManager.GetMessageBoxCustom(parametros);
        // Resolves to the name of the chosen button.
        var botaoEscolhido = await box.ShowAsPopupAsync(this).WithSync();
        
        // Any other result, such as "Não", leaves the test unstarted.
        if (botaoEscolhido == iniciarTest)
            ModeloApresentacao.ComandoIniciarTesteFertilTestRpm.Execute(null);
    }
}
