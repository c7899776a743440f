// Stand-in for the Solribex control library's nullable-number text box: it parses what is typed into
// ValorNumerico (empty text = null; "," or "." as decimal separator), shows the number it is given, and reports
// focus through its bindable IsFocused. Its look comes from the TextBoxProperties attached values.
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input.TextInput;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes
{
    /// <summary>The look of the library's text boxes, set as attached values.</summary>
    public static class TextBoxProperties
    {
        public static readonly AttachedProperty<Thickness> VBorderThicknessProperty = Anexar("VBorderThickness", new Thickness(2));
        public static readonly AttachedProperty<Thickness> VBorderThicknessFocusProperty = Anexar("VBorderThicknessFocus", new Thickness(2));
        public static readonly AttachedProperty<double> VContentFontSizeProperty = Anexar("VContentFontSize", 24d);
        public static readonly AttachedProperty<FontWeight> VContentFontWeightProperty = Anexar("VContentFontWeight", FontWeight.Normal);
        public static readonly AttachedProperty<bool> VIsDescriptionVisibleProperty = Anexar("VIsDescriptionVisible", true);
        public static readonly AttachedProperty<Thickness> VTextBoxPaddingProperty = Anexar("VTextBoxPadding", new Thickness(8, 0));
        public static readonly AttachedProperty<TextAlignment> VTextBoxTextAlignmentProperty = Anexar("VTextBoxTextAlignment", TextAlignment.Left);
        public static readonly AttachedProperty<string?> VTextWatermarkProperty = Anexar<string?>("VTextWatermark", null);

        private static AttachedProperty<T> Anexar<T>(string nome, T padrao) =>
            AvaloniaProperty.RegisterAttached<Control, T>(nome, typeof(TextBoxProperties), padrao);

        public static Thickness GetVBorderThickness(Control c) => c.GetValue(VBorderThicknessProperty);
        public static void SetVBorderThickness(Control c, Thickness v) => c.SetValue(VBorderThicknessProperty, v);
        public static Thickness GetVBorderThicknessFocus(Control c) => c.GetValue(VBorderThicknessFocusProperty);
        public static void SetVBorderThicknessFocus(Control c, Thickness v) => c.SetValue(VBorderThicknessFocusProperty, v);
        public static double GetVContentFontSize(Control c) => c.GetValue(VContentFontSizeProperty);
        public static void SetVContentFontSize(Control c, double v) => c.SetValue(VContentFontSizeProperty, v);
        public static FontWeight GetVContentFontWeight(Control c) => c.GetValue(VContentFontWeightProperty);
        public static void SetVContentFontWeight(Control c, FontWeight v) => c.SetValue(VContentFontWeightProperty, v);
        public static bool GetVIsDescriptionVisible(Control c) => c.GetValue(VIsDescriptionVisibleProperty);
        public static void SetVIsDescriptionVisible(Control c, bool v) => c.SetValue(VIsDescriptionVisibleProperty, v);
        public static Thickness GetVTextBoxPadding(Control c) => c.GetValue(VTextBoxPaddingProperty);
        public static void SetVTextBoxPadding(Control c, Thickness v) => c.SetValue(VTextBoxPaddingProperty, v);
        public static TextAlignment GetVTextBoxTextAlignment(Control c) => c.GetValue(VTextBoxTextAlignmentProperty);
        public static void SetVTextBoxTextAlignment(Control c, TextAlignment v) => c.SetValue(VTextBoxTextAlignmentProperty, v);
        public static string? GetVTextWatermark(Control c) => c.GetValue(VTextWatermarkProperty);
        public static void SetVTextWatermark(Control c, string? v) => c.SetValue(VTextWatermarkProperty, v);
    }
}

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes
{
    using TextBox = global::Avalonia.Controls.TextBox;

    public partial class FloatNumericNullTextBox : TemplatedControl
    {
        /// <summary>Bindable focus: true while the box has the keyboard; setting it true gives it the keyboard.</summary>
        public new static readonly StyledProperty<bool> IsFocusedProperty =
            AvaloniaProperty.Register<FloatNumericNullTextBox, bool>(nameof(IsFocused), defaultBindingMode: BindingMode.OneWay);

        private readonly StackPanel painel = new();
        private readonly TextBlock descricao = new() { Foreground = Brushes.White };
        private readonly TextBox caixa = new() { VerticalContentAlignment = VerticalAlignment.Center, Background = Brushes.Transparent };
        private bool digitando;

        public FloatNumericNullTextBox()
        {
            painel.Children.AddRange(new Control[] { descricao, caixa });
            Template = new FuncControlTemplate((_, _) => painel);
            caixa.PropertyChanged += (_, e) =>
        {
            if (e.Property == TextBox.TextProperty)
                TextoDigitado();
        };
            caixa.GotFocus += (_, _) => { SetCurrentValue(IsFocusedProperty, true); Atualizar(); };
            caixa.LostFocus += (_, _) => { SetCurrentValue(IsFocusedProperty, false); Atualizar(); };
            caixa.Bind(TextInputOptions.ContentTypeProperty, this.GetObservable(TextInputOptions.ContentTypeProperty));
        }

        public new bool IsFocused { get => GetValue(IsFocusedProperty); set => SetValue(IsFocusedProperty, value); }

        /// <summary>Reads the number typed; text that is no number leaves the value as it was.</summary>
        public static bool TentarLer(string? texto, out float? valor)
        {
            valor = null;
            if (string.IsNullOrWhiteSpace(texto))
                return true;
            if (!float.TryParse(texto.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var numero))
                return false;
            valor = numero;
            return true;
        }

        private void TextoDigitado()
        {
            if (!TentarLer(caixa.Text, out var valor))
                return;
            digitando = true;
            SetCurrentValue(ValorNumericoProperty, valor);
            digitando = false;
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            if (change.Property == ValorNumericoProperty && !digitando)
                caixa.Text = ValorNumerico?.ToString(CultureInfo.CurrentCulture);
            else if (change.Property == IsFocusedProperty && IsFocused && !caixa.IsFocused)
                caixa.Focus();
            Atualizar();
        }

        private void Atualizar()
        {
            descricao.Text = VDescriptionText;
            descricao.IsVisible = VIsDescriptionVisible && GetValue(TextBoxProperties.VIsDescriptionVisibleProperty);
            descricao.FontSize = VDescriptionFontSize;
            descricao.FontWeight = VDescriptionFontWeight;
            caixa.BorderThickness = caixa.IsFocused ? GetValue(TextBoxProperties.VBorderThicknessFocusProperty) : GetValue(TextBoxProperties.VBorderThicknessProperty);
            caixa.FontSize = GetValue(TextBoxProperties.VContentFontSizeProperty);
            caixa.FontWeight = GetValue(TextBoxProperties.VContentFontWeightProperty);
            caixa.Padding = GetValue(TextBoxProperties.VTextBoxPaddingProperty);
            caixa.TextAlignment = GetValue(TextBoxProperties.VTextBoxTextAlignmentProperty);
            caixa.Watermark = GetValue(TextBoxProperties.VTextWatermarkProperty);
        }
    }
}
