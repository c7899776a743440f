/*
 * Builds in code the panel and item template for a row of section buttons in the hydraulic
 * navigation control. A horizontal stack panel holds the items. Each item becomes a status button
 * that binds both ways to the item's IsChecked and one way to its Text, and sends its clicks to
 * ButtonSecao_OnClick.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Anexos;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils;

// ReSharper disable PossibleNullReferenceException
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;

public partial class ApresentacaoNavegacaoFertil2DHidraulico : UserControl<ModeloApresentacaoNavegacaoHidraulico, Collection<Tuple<TypeOfCommand, ICommand>>, Void>, INotifyPropertyChanged
{
    /// <summary>
    /// The alpha byte 0x00 makes the background fully transparent, so the strip shows what lies
    /// behind it while still having a brush set.
    /// </summary>
    private static FuncTemplate<Panel?> CriarPainelSecoes() =>
        new(() => new StackPanel
        {
            Background = new ImmutableSolidColorBrush(0x00FFFFFFu),
            Orientation = Orientation.Horizontal
        });

    /// <summary>
    /// The template ignores both lambda arguments and builds a fresh button for each item, so the
    /// bindings resolve against that item as DataContext.
    /// </summary>
    private FuncDataTemplate<object> CriarTemplateBotaoSecao() =>
        new((_, _) =>
        {
            var button = new VStatusButton();
            // Every generated button shares this single handler, so the handler has to work out
            // which section was clicked from the sender.
            button.Click += ButtonSecao_OnClick;
            button.CornerRadius = new CornerRadius(8);
            button.FontWeight = FontWeight.ExtraBold;
            button.Height = 75;
            button.Margin = new Thickness(3, 0, 3, 0);
            // TwoWay sends a toggle on the button back to the item's IsChecked, and a change made
            // in the model updates the button.
            button.Bind(VStatusButton.VIsCheckedProperty, new Binding("IsChecked") { Mode = BindingMode.TwoWay });
            button.VTemplateType = TemplateType.Secondary;
            button.Bind(VStatusButton.VTextProperty, new Binding("Text"));
            button.VTextFontSize = 28;
            button.Width = 69;
            return button;
        });

}
