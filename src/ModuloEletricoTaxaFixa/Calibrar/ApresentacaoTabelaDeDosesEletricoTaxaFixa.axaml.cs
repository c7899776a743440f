/*
 * Code-behind for an Avalonia user control bound to
 * ModeloApresentacaoTabelaDeDosesEletricoTaxaFixa. Construction loads the XAML layout, then
 * registers vector geometries and a float-to-string converter in the control's resources. Each
 * time the control joins a visual tree, it asks its presentation model to fetch parameters.
 * Callers may also assign a callback that takes an OpcoesDeMenuTelas value.
 */
using System;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;

public partial class ApresentacaoTabelaDeDosesEletricoTaxaFixa : UserControl<ModeloApresentacaoTabelaDeDosesEletricoTaxaFixa, Void, Void>
{
    public ApresentacaoTabelaDeDosesEletricoTaxaFixa()
    {
        InitializeComponent();
        // Resources are added after InitializeComponent and go into the control's own dictionary,
        // so an entry of the same key declared in the XAML would be replaced here.
        AdicionarRecursos();
    }

    /// <summary>
    /// Settable hook that starts out null, so whoever invokes it must assign it first or check for
    /// null.
    /// </summary>
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);

        // This runs on every attachment, not only the first, so detaching and reattaching the
        // control loads parameters from the model again.
        ModeloApresentacao.GetParameters();
    }

    private void AdicionarRecursos()
    {
        // Each path string is parsed once per control instance, and a malformed string would make
        // StreamGeometry.Parse throw and the constructor fail.
        Resources["IconeFechar"] = StreamGeometry.Parse("M7.65713 7.05703C8.17782 6.53633 9.02205 6.53633 9.54274 7.05703L16.5999 14.1142L23.6571 7.05703C24.1778 6.53633 25.022 6.53633 25.5427 7.05703C26.0634 7.57773 26.0634 8.42195 25.5427 8.94265L18.4856 15.9998L25.5427 23.057C26.0634 23.5777 26.0634 24.4219 25.5427 24.9426C25.022 25.4633 24.1778 25.4633 23.6571 24.9426L16.5999 17.8855L9.54274 24.9426C9.02205 25.4633 8.17782 25.4633 7.65713 24.9426C7.13643 24.4219 7.13643 23.5777 7.65713 23.057L14.7143 15.9998L7.65713 8.94265C7.13643 8.42195 7.13643 7.57773 7.65713 7.05703Z");
        Resources["IconeSetaCima"] = StreamGeometry.Parse("M17.8785 10.1094C17.6442 10.6719 17.0817 11 16.5192 11H12.0192V20C12.0192 20.8438 11.316 21.5 10.5192 21.5H7.51916C6.67541 21.5 6.01916 20.8438 6.01916 20V11H1.51916C0.909781 11 0.347281 10.6719 0.112906 10.1094C-0.121469 9.54688 0.0191564 8.89062 0.441031 8.46875L7.89416 0.96875C8.22228 0.6875 8.59728 0.5 9.01916 0.5C9.39416 0.5 9.76916 0.6875 10.0504 0.96875L17.5504 8.46875C17.9723 8.89062 18.1129 9.54688 17.8785 10.1094Z");
        Resources["IconeSetaBaixo"] = StreamGeometry.Parse("M18.5312 13.0781L11.0312 20.5781C10.75 20.8594 10.375 21 10 21C9.57812 21 9.20312 20.8594 8.92188 20.5781L1.42188 13.0781C1 12.6562 0.859375 12 1.09375 11.4375C1.32812 10.875 1.89062 10.5 2.5 10.5H7V1.5C7 0.703125 7.65625 0 8.5 0H11.5C12.2969 0 13 0.703125 13 1.5V10.5H17.5C18.0625 10.5 18.625 10.875 18.8594 11.4375C19.0938 12 18.9531 12.6562 18.5312 13.0781Z");
        Resources["IconeConfirmar"] = StreamGeometry.Parse("M26.6548 8.94531C27.2642 9.50781 27.2642 10.4922 26.6548 11.0547L14.6548 23.0547C14.0923 23.6641 13.1079 23.6641 12.5454 23.0547L6.54541 17.0547C5.93604 16.4922 5.93604 15.5078 6.54541 14.9453C7.10791 14.3359 8.09229 14.3359 8.65479 14.9453L13.5767 19.8672L24.5454 8.94531C25.1079 8.33594 26.0923 8.33594 26.6548 8.94531Z");
        // Stored as an instance under this key so XAML bindings can reference it as a converter
        // resource.
        Resources["ConvertFloatToString"] = new ConvertFloatToString();
    }
}
