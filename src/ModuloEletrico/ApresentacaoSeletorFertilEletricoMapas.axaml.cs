/*
 * Hosts a set of injected child screens (configuration, 2D and 3D navigation, operation and
 * report) and swaps which one fills ScreenShown according to a TiposTelas value. Every screen
 * change runs through FuncaoScreenAction, which the constructor, the model's MonitorInicializado
 * event and each child's ShowScreenAction event all call, so a child can ask for another screen
 * without knowing about its siblings. Child subscriptions are added in OnLoaded and removed in
 * OnUnloaded, keeping them tied to the control's time in the visual tree. The constructor also
 * fills a status bar with a fixed set of icons. Map and port initialization callbacks forward
 * readiness to the model so it can initialize the controller.
 */
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Graficos.Avn.SkiaSharp;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoAplicativo;
using Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados;
using System.Collections.ObjectModel;
using System;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;

public partial class ApresentacaoSeletorFertilEletricoMapas : UserControl<ModeloApresentacaoSeletorFertilEletricoMapas, SessaoDoDispositivo, Void>
{
    /// <summary>
    /// The child screens are received once and kept for the control's whole life; switching screens
    /// only reassigns ScreenShown.Content to one of these same instances, so each screen keeps its
    /// own state between switches instead of being rebuilt.
    /// </summary>
    private readonly ApresentacaoConfiguracaoFertilEletrico apresentacaoConfiguracaoFertilEletrico;
    private readonly ApresentacaoNavegacaoFertil2DEletrico apresentacaoNavegacaoFertil2DEletrico;
    private readonly ApresentacaoNavegacaoFertil3DEletrico apresentacaoNavegacaoFertil3DEletrico;
    private readonly ApresentacaoOperacaoFertilEletrico apresentacaoOperacaoFertilEletrico;
    private readonly ModuloHidraulico.Dados.ApresentacaoRelatorioHidraulico apresentacaoRelatorioFertilEletrico;

    /// <summary>
    /// Get-only and assigned once in the constructor; the same collection object is handed to
    /// BarraStatus.VSignalIcons, so both names refer to one list.
    /// </summary>
    public ObservableCollection<PathIcon> IconsBarraStatus {get;}

    /// <summary>For the XAML compiler, which asks every screen for a constructor without arguments.</summary>
    public ApresentacaoSeletorFertilEletricoMapas() => InitializeComponent();

    /// <summary>
    /// Main constructor, used when the screens are supplied from outside; the order of steps
    /// matters because later steps touch controls that only exist after InitializeComponent.
    /// </summary>
    public ApresentacaoSeletorFertilEletricoMapas(
        ApresentacaoConfiguracaoFertilEletrico apresentacaoConfiguracaoFertilEletrico,
        ApresentacaoNavegacaoFertil2DEletrico apresentacaoNavegacaoFertil2DEletrico,
        ApresentacaoNavegacaoFertil3DEletrico apresentacaoNavegacaoFertil3DEletrico,
        ApresentacaoOperacaoFertilEletrico apresentacaoOperacaoFertilEletrico,
        ModuloHidraulico.Dados.ApresentacaoRelatorioHidraulico apresentacaoRelatorioFertilEletrico)
        {
            // Must run first: it loads the markup and sets up the named controls BarraStatus and
            // ScreenShown, which the steps below read and write; moving it later would leave those
            // names unset when they are used.
            InitializeComponent();
            this.apresentacaoConfiguracaoFertilEletrico = apresentacaoConfiguracaoFertilEletrico;
            this.apresentacaoNavegacaoFertil2DEletrico = apresentacaoNavegacaoFertil2DEletrico;
            this.apresentacaoNavegacaoFertil3DEletrico = apresentacaoNavegacaoFertil3DEletrico;
            this.apresentacaoOperacaoFertilEletrico = apresentacaoOperacaoFertilEletrico;
            this.apresentacaoRelatorioFertilEletrico = apresentacaoRelatorioFertilEletrico;

            // Builds eight 16 by 16 icons that alternate between two path geometries and two
            // foreground brushes, giving four identical pairs; each of the first seven has a right
            // margin of 16 to space it from its neighbour, and the last has none, so no gap trails
            // after the final icon.
            ObservableCollection<PathIcon> PathIconList = new()
            {
                    new PathIcon
                    {
                        // Each icon's shape comes from a path-markup string parsed at construction
                        // time; the two distinct strings are each repeated four times, so changing
                        // a shape means editing every copy in its position.
                        Data = Avalonia.Media.Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#76FD9E")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.28125 10.7812L9.25 13.75C9.40625 13.9062 9.5 14.125 9.46875 14.3438C9.46875 14.5625 9.34375 14.7812 9.1875 14.9062C8.1875 15.625 7 16 5.75 16C2.5625 16 0 13.4375 0 10.25C0 9 0.375 7.8125 1.09375 6.8125C1.21875 6.65625 1.4375 6.53125 1.65625 6.53125C1.875 6.5 2.09375 6.59375 2.25 6.71875L5.21875 9.71875L6.59751 8.36871L7.64565 9.41685L6.28125 10.7812ZM5.75 14.5C6.375 14.5 6.96875 14.375 7.53125 14.125L1.875 8.46875C1.625 9.03125 1.5 9.625 1.5 10.25C1.5 12.5938 3.40625 14.5 5.75 14.5ZM6.75 0C11.8438 0 16 4.15625 16 9.25C16 9.6875 15.6562 10 15.25 10C14.8125 10 14.5 9.6875 14.5 9.25C14.5 5 11 1.5 6.75 1.5C6.3125 1.5 6 1.1875 6 0.75C6 0.34375 6.3125 0 6.75 0ZM6.75 3.25C10.0312 3.25 12.75 5.96875 12.75 9.25C12.75 9.6875 12.4062 10 12 10L15.6707 13.6707C15.9311 13.9311 15.9311 14.3532 15.6707 14.6135C15.4104 14.8739 14.9883 14.8739 14.7279 14.6135L1.5286 1.41421C1.26825 1.15386 1.26825 0.731754 1.5286 0.471405C1.78895 0.211055 2.21106 0.211055 2.4714 0.471405L6 4C6 3.59375 6.3125 3.25 6.75 3.25ZM6.75 4.75L11.25 9.25C11.25 6.78125 9.21875 4.75 6.75 4.75Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#FF575D")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#76FD9E")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.28125 10.7812L9.25 13.75C9.40625 13.9062 9.5 14.125 9.46875 14.3438C9.46875 14.5625 9.34375 14.7812 9.1875 14.9062C8.1875 15.625 7 16 5.75 16C2.5625 16 0 13.4375 0 10.25C0 9 0.375 7.8125 1.09375 6.8125C1.21875 6.65625 1.4375 6.53125 1.65625 6.53125C1.875 6.5 2.09375 6.59375 2.25 6.71875L5.21875 9.71875L6.59751 8.36871L7.64565 9.41685L6.28125 10.7812ZM5.75 14.5C6.375 14.5 6.96875 14.375 7.53125 14.125L1.875 8.46875C1.625 9.03125 1.5 9.625 1.5 10.25C1.5 12.5938 3.40625 14.5 5.75 14.5ZM6.75 0C11.8438 0 16 4.15625 16 9.25C16 9.6875 15.6562 10 15.25 10C14.8125 10 14.5 9.6875 14.5 9.25C14.5 5 11 1.5 6.75 1.5C6.3125 1.5 6 1.1875 6 0.75C6 0.34375 6.3125 0 6.75 0ZM6.75 3.25C10.0312 3.25 12.75 5.96875 12.75 9.25C12.75 9.6875 12.4062 10 12 10L15.6707 13.6707C15.9311 13.9311 15.9311 14.3532 15.6707 14.6135C15.4104 14.8739 14.9883 14.8739 14.7279 14.6135L1.5286 1.41421C1.26825 1.15386 1.26825 0.731754 1.5286 0.471405C1.78895 0.211055 2.21106 0.211055 2.4714 0.471405L6 4C6 3.59375 6.3125 3.25 6.75 3.25ZM6.75 4.75L11.25 9.25C11.25 6.78125 9.21875 4.75 6.75 4.75Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#FF575D")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#76FD9E")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.28125 10.7812L9.25 13.75C9.40625 13.9062 9.5 14.125 9.46875 14.3438C9.46875 14.5625 9.34375 14.7812 9.1875 14.9062C8.1875 15.625 7 16 5.75 16C2.5625 16 0 13.4375 0 10.25C0 9 0.375 7.8125 1.09375 6.8125C1.21875 6.65625 1.4375 6.53125 1.65625 6.53125C1.875 6.5 2.09375 6.59375 2.25 6.71875L5.21875 9.71875L6.59751 8.36871L7.64565 9.41685L6.28125 10.7812ZM5.75 14.5C6.375 14.5 6.96875 14.375 7.53125 14.125L1.875 8.46875C1.625 9.03125 1.5 9.625 1.5 10.25C1.5 12.5938 3.40625 14.5 5.75 14.5ZM6.75 0C11.8438 0 16 4.15625 16 9.25C16 9.6875 15.6562 10 15.25 10C14.8125 10 14.5 9.6875 14.5 9.25C14.5 5 11 1.5 6.75 1.5C6.3125 1.5 6 1.1875 6 0.75C6 0.34375 6.3125 0 6.75 0ZM6.75 3.25C10.0312 3.25 12.75 5.96875 12.75 9.25C12.75 9.6875 12.4062 10 12 10L15.6707 13.6707C15.9311 13.9311 15.9311 14.3532 15.6707 14.6135C15.4104 14.8739 14.9883 14.8739 14.7279 14.6135L1.5286 1.41421C1.26825 1.15386 1.26825 0.731754 1.5286 0.471405C1.78895 0.211055 2.21106 0.211055 2.4714 0.471405L6 4C6 3.59375 6.3125 3.25 6.75 3.25ZM6.75 4.75L11.25 9.25C11.25 6.78125 9.21875 4.75 6.75 4.75Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#FF575D")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                        Height = 16,
                        Width = 16,
                        Margin = Avalonia.Thickness.Parse("0, 0, 16, 0"),
                        Foreground = Avalonia.Media.Brush.Parse("#76FD9E")
                    },
                    new PathIcon
                    {
                        Data = Avalonia.Media.Geometry.Parse("M6.28125 10.7812L9.25 13.75C9.40625 13.9062 9.5 14.125 9.46875 14.3438C9.46875 14.5625 9.34375 14.7812 9.1875 14.9062C8.1875 15.625 7 16 5.75 16C2.5625 16 0 13.4375 0 10.25C0 9 0.375 7.8125 1.09375 6.8125C1.21875 6.65625 1.4375 6.53125 1.65625 6.53125C1.875 6.5 2.09375 6.59375 2.25 6.71875L5.21875 9.71875L6.59751 8.36871L7.64565 9.41685L6.28125 10.7812ZM5.75 14.5C6.375 14.5 6.96875 14.375 7.53125 14.125L1.875 8.46875C1.625 9.03125 1.5 9.625 1.5 10.25C1.5 12.5938 3.40625 14.5 5.75 14.5ZM6.75 0C11.8438 0 16 4.15625 16 9.25C16 9.6875 15.6562 10 15.25 10C14.8125 10 14.5 9.6875 14.5 9.25C14.5 5 11 1.5 6.75 1.5C6.3125 1.5 6 1.1875 6 0.75C6 0.34375 6.3125 0 6.75 0ZM6.75 3.25C10.0312 3.25 12.75 5.96875 12.75 9.25C12.75 9.6875 12.4062 10 12 10L15.6707 13.6707C15.9311 13.9311 15.9311 14.3532 15.6707 14.6135C15.4104 14.8739 14.9883 14.8739 14.7279 14.6135L1.5286 1.41421C1.26825 1.15386 1.26825 0.731754 1.5286 0.471405C1.78895 0.211055 2.21106 0.211055 2.4714 0.471405L6 4C6 3.59375 6.3125 3.25 6.75 3.25ZM6.75 4.75L11.25 9.25C11.25 6.78125 9.21875 4.75 6.75 4.75Z"),
                        Height = 16,
                        Width = 16,
                        Foreground = Avalonia.Media.Brush.Parse("#FF575D")
                    },
                };

                // Stores the list in the public property before handing it to the bar, so code
                // outside this control and the bar share the same instance; adding or removing
                // items through IconsBarraStatus changes what VSignalIcons holds.
                IconsBarraStatus = PathIconList;
                BarraStatus.VSignalIcons = IconsBarraStatus;

                // Shows the 2D navigation screen at once, so the control never appears with an
                // empty ScreenShown; this runs before OnLoaded has attached any child
                // ShowScreenAction events.
                FuncaoScreenAction(TiposTelas.ApresentacaoNavegacaoFertil2D);

                // Subscribed here so the model's signal is caught even before the control is
                // loaded; OnLoaded removes and re-adds this same handler, so loading after
                // construction still leaves exactly one subscription.
                ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
        }

        /// <summary>
        /// Attaches the child screens' requests only while the control is in the visual tree;
        /// OnUnloaded undoes each of these in the same set, so the two methods must be changed
        /// together.
        /// </summary>
        protected override void OnLoaded(RoutedEventArgs e)
        {
            // Base call first so the framework finishes its own loaded handling before this
            // control wires its handlers.
            base.OnLoaded(e);

            // Each child raises ShowScreenAction with a TiposTelas value; routing all five to
            // FuncaoScreenAction lets any child ask for a different screen, including one owned by
            // a sibling.
            apresentacaoConfiguracaoFertilEletrico.ShowScreenAction += FuncaoScreenAction;
            apresentacaoNavegacaoFertil2DEletrico.ShowScreenAction += FuncaoScreenAction;
            apresentacaoNavegacaoFertil3DEletrico.ShowScreenAction += FuncaoScreenAction;
            apresentacaoOperacaoFertilEletrico.ShowScreenAction += FuncaoScreenAction;
            apresentacaoRelatorioFertilEletrico.ShowScreenAction += FuncaoScreenAction;

            // Removing before adding makes the subscription count exactly one whether or not the
            // constructor's subscription is still present, such as after an unload followed by a
            // new load.
            ModeloApresentacao.MonitorInicializado -= OnMonitorInicializado;
            ModeloApresentacao.MonitorInicializado += OnMonitorInicializado;
        }

        /// <summary>
        /// Mirrors OnLoaded: detaches every handler that method attached, so unloaded instances
        /// stop reacting to child and model events.
        /// </summary>
        protected override void OnUnloaded(RoutedEventArgs e)
        {
            base.OnUnloaded(e);

            // Removing a handler that is not attached does nothing for a C# event, so this is
            // harmless if OnLoaded never ran.
            apresentacaoConfiguracaoFertilEletrico.ShowScreenAction -= FuncaoScreenAction;
            apresentacaoNavegacaoFertil2DEletrico.ShowScreenAction -= FuncaoScreenAction;
            apresentacaoNavegacaoFertil3DEletrico.ShowScreenAction -= FuncaoScreenAction;
            apresentacaoOperacaoFertilEletrico.ShowScreenAction -= FuncaoScreenAction;
            apresentacaoRelatorioFertilEletrico.ShowScreenAction -= FuncaoScreenAction;

            // After this the control no longer reacts to MonitorInicializado until OnLoaded
            // attaches it again.
            ModeloApresentacao.MonitorInicializado -= OnMonitorInicializado;
        }

        /// <summary>
        /// When the model reports its monitor as initialized, the view falls back to the 2D
        /// navigation screen, the same starting screen the constructor chooses.
        /// </summary>
        private void OnMonitorInicializado(object sender, EventArgs e)
        {
            FuncaoScreenAction(TiposTelas.ApresentacaoNavegacaoFertil2D);
        }

        /// <summary>
        /// Central switch for which screen fills ScreenShown; it is async void so it fits the event
        /// delegate and can await the model in the last case, and any TiposTelas value without a
        /// case leaves the current content unchanged.
        /// </summary>
        private async void FuncaoScreenAction(TiposTelas telas)
        {
            switch (telas)
            {
                // The configuration screen is placed in ScreenShown first and then told which of
                // its menu options to open, here ApresentacaoConfiguracaoFertil.
                case TiposTelas.ApresentacaoConfiguracao:
                    ScreenShown.Content = apresentacaoConfiguracaoFertilEletrico;
                    apresentacaoConfiguracaoFertilEletrico.FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.ApresentacaoConfiguracaoFertil);
                    break;
                // Before showing the 2D map, the configuration screen's 3D navigation flag is
                // cleared, so only the flag for the other map view is touched here.
                case TiposTelas.ApresentacaoNavegacaoFertil2D:
                    apresentacaoConfiguracaoFertilEletrico.TelaNavegacaoMapa3D = false;
                    ScreenShown.Content = apresentacaoNavegacaoFertil2DEletrico;
                    break;
                // The reverse of the 2D case: the 2D navigation flag is cleared and the 3D
                // navigation screen becomes the content.
                case TiposTelas.ApresentacaoNavegacaoFertil3D:
                    apresentacaoConfiguracaoFertilEletrico.TelaNavegacaoMapa2D = false;
                    ScreenShown.Content = apresentacaoNavegacaoFertil3DEletrico;
                    break;
                // Shows the configuration screen opened at the ApresentacaoControlador menu
                // option; the injected operation screen is only used here as a source of
                // ShowScreenAction requests, not as content.
                case TiposTelas.ApresentacaoOperacao:
                    ScreenShown.Content = apresentacaoConfiguracaoFertilEletrico;
                    apresentacaoConfiguracaoFertilEletrico.FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.ApresentacaoControlador);
                    break;
                // Takes the same steps as the ApresentacaoOperacao case: the configuration screen
                // opened at ApresentacaoControlador.
                case TiposTelas.ApresentacaoDados:
                    ScreenShown.Content = apresentacaoConfiguracaoFertilEletrico;
                    apresentacaoConfiguracaoFertilEletrico.FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.ApresentacaoControlador);
                    break;
                // Leaves the screen rather than switching content: FuncaoVoltar is awaited to
                // completion before ComandoFinalizar runs, so the finalize command only executes
                // after the return step has finished.
                case TiposTelas.ApresentacaoOpcoesControlador:
                    await ModeloApresentacao.FuncaoVoltar().WithSync();
                    ModeloApresentacao.ComandoFinalizar.Execute(null);
                    break;
            }
        }

        /// <summary>
        /// Marks the 2D map as ready on the model and then asks it to initialize the controller;
        /// setting the flag first means the call already sees this map as initialized.
        /// </summary>
        private void OnInitializedMapa2D(object sender, EventArgs e)
        {
            ModeloApresentacao.Mapa2DInitialized = true;
            ModeloApresentacao.InitializeControlador();
        }

        /// <summary>
        /// Same sequence as the 2D handler, but for the 3D map's flag, so each map reports its own
        /// readiness independently and either order of arrival works.
        /// </summary>
        private void OnInitializedMapa3D(object sender, EventArgs e)
        {
            ModeloApresentacao.Mapa3DInitialized = true;
            ModeloApresentacao.InitializeControlador();
        }

        /// <summary>
        /// Calls the two-argument InitializeControlador overload with both arguments true, unlike
        /// the map handlers, which use the form without arguments, and then writes a line to the
        /// console.
        /// </summary>
        private void OnPortaInitialized(object sender, EventArgs e)
        {
            ModeloApresentacao.InitializeControlador(true, true);
            Console.WriteLine("Controlador Inicializado");
        }
    }
