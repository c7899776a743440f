/*
 * Code-behind for the maximum-RPM test page that keeps the start and stop buttons mutually
 * exclusive and sends the warning dialog's confirm tap to the view model's start command. Pressing
 * start opens the dialog through its bound command and enables stop. Declining in the dialog, or
 * pressing stop, enables start again.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar;

public partial class ApresentacaoTesteRPMMaximoEletrico : UserControl<ModeloApresentacaoTesteRPMMaximoEletrico>
{
    public Action<OpcoesDeMenuTelas>? ShowTelaConfiguracaoAction { get; set; }

    public ApresentacaoTesteRPMMaximoEletrico()
    {
        InitializeComponent();
        Loaded += Window_Loaded;
    }

    private void IniciarTeste_OnTapped(object? sender, TappedEventArgs e)
    {
        // Reached only from the dialog's Testar button, after the start button has already handed
        // enablement to stop.
        ModeloApresentacao.ComandoIniciarTesteFertilTestRpm.Execute(null);
    }

    private void PararButton_Click(object sender, RoutedEventArgs e)
    {
        if (pararButton.IsEnabled)
        {
            pararButton.IsEnabled = false;
            iniciarButton.IsEnabled = true;
        }
    }

    private void IniciarButton_Click(object sender, RoutedEventArgs e)
    {
        if (iniciarButton.IsEnabled)
        {
            iniciarButton.IsEnabled = false;
            pararButton.IsEnabled = true;
        }
    }
    
    private void NaoIniciarTest_OnTapped(object? sender, TappedEventArgs e)
    {
        if (pararButton.IsEnabled)
        {
            pararButton.IsEnabled = false;
            iniciarButton.IsEnabled = true;
        }
    }

    private void Window_Loaded(object? sender, RoutedEventArgs e)
    {
        // Runs on every load, so the page always opens with only the start button usable, whatever
        // state it was left in.
        pararButton.IsEnabled = false;
        iniciarButton.IsEnabled = true;
    }

}
