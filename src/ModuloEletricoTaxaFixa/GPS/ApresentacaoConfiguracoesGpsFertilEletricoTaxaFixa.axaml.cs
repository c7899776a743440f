/*
 * Drives a settings view whose Save button is enabled by combo box edits and disabled again when
 * tapped. Attaching to the visual tree and the Loaded event both set isInitialized, so the next
 * selection change is ignored instead of enabling Save. View model values are initialized only on
 * the first attach.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Framework.Infraestrutura;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;

public partial class ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa :
    UserControl<ModeloApresentacaoConfiguracoesGpsEletricoTaxaFixa, Void, Void>
{
    /// <summary>
    /// Cleared after the first attach, so reattaching keeps the view model's current values.
    /// </summary>
    private bool inicializarValores = true;
    /// <summary>
    /// Tracks whether Save is enabled, so each handler changes the button only when its state
    /// actually flips.
    /// </summary>
    private bool isSaveActive;
    private bool isInitialized;

    #region Construtores

    public ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa()
    {
        InitializeComponent();
        Loaded += Window_Loaded;
    }

    #endregion

    #region Propriedades

    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

    #endregion

    #region Métodos

    protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);

        if(inicializarValores)
        {
            ModeloApresentacao.InicializarValores();
            inicializarValores = false;
        }

        isInitialized = true;
    }

    private void SaveButton_Tapped(object? sender, TappedEventArgs e)
    {
        if(isSaveActive)
        {
            if(SaveButton != null)
            {
                SaveButton.IsEnabled = false;
                isSaveActive = false;
            }
        }
    }

    private void ComboBox_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if(isInitialized)
        {
            // Only one selection change is skipped per attach or load; the next one enables Save.
            isInitialized = false;
            return;
        }

        if(sender != null && !isSaveActive)
        {
            if(SaveButton != null)
            {
                SaveButton.IsEnabled = true;
                isSaveActive = true;
            }
        }
    }

    private void Window_Loaded(object? sender, RoutedEventArgs e)
    {
        isInitialized = true;
        SaveButton.IsEnabled = false;
        isSaveActive = false;
    }

    #endregion
}
