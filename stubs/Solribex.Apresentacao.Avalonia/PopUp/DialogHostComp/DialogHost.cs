// Stand-in for the Solribex control library's dialog host: it lies over the screen (letting touches through
// while closed) and, on OpenDialogCommand, shows its DialogContent or its DialogContentTemplate (built for its
// DataContext) centred over a dimmed screen until CloseDialogCommand. The static Show puts a yes/no dialog over
// the current window and completes with "Yes" or "No".
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp
{
    public partial class DialogHost : TemplatedControl
    {
        private readonly Panel camada = new() { IsVisible = false };
        private readonly ContentControl dialogo = new() { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };

        public DialogHost()
        {
            camada.Children.Add(dialogo);
            Template = new FuncControlTemplate((_, _) => camada);
            OpenDialogCommand = new ComandoAcao(Abrir);
            CloseDialogCommand = new ComandoAcao(Fechar);
            IsHitTestVisible = false;
        }

        public ICommand OpenDialogCommand { get; }

        public ICommand CloseDialogCommand { get; }

        public bool IsOpen => camada.IsVisible;

        private void Abrir()
        {
            dialogo.Content = DialogContent ?? DataContext;
            dialogo.ContentTemplate = DialogContent == null ? DialogContentTemplate : null;
            camada.Background = Background ?? new SolidColorBrush(Color.FromArgb(0x99, 0, 0, 0));
            camada.IsVisible = true;
            IsHitTestVisible = true;
        }

        private void Fechar()
        {
            camada.IsVisible = false;
            IsHitTestVisible = false;
            dialogo.Content = null;
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            Sobreposicao.TopLevelAtual = TopLevel.GetTopLevel(this) ?? Sobreposicao.TopLevelAtual;
        }

        /// <summary>Shows a yes/no dialog over the current window; completes with "Yes" or "No".</summary>
        public static Task<object?> Show(DialogType tipo, PopupConfigParams parametros, string identificador, object? a = null, object? b = null)
        {
            var resposta = new TaskCompletionSource<object?>();
            Action fechar = () => { };
            Button Responder(string? texto, string valor) => Sobreposicao.Botao(texto, () =>
            {
                fechar();
                resposta.TrySetResult(valor);
            });
            var caixa = Sobreposicao.Caixa(parametros.TitleText, parametros.ContentText,
                new[] { Responder(parametros.NoButtonText ?? "No", "No"), Responder(parametros.YesButtonText ?? "Yes", "Yes") },
                parametros.TitleTextForeground, parametros.ContentTextForeground, parametros.TitleTextFontSize, parametros.ContentTextFontSize);
            caixa.Width = parametros.BorderWidth;
            caixa.MinHeight = double.IsNaN(parametros.BorderHeight) ? 0 : parametros.BorderHeight;
            fechar = Sobreposicao.Mostrar(null, caixa);
            return resposta.Task;
        }
    }

    /// <summary>A dialog host that shows the "saved" popup.</summary>
    public class SalvarPopUpDialogHost : DialogHost
    {
        public SalvarPopUpDialogHost() => DialogContentTemplate = new PopUpSalvar();

        public void CommandToCloseDialogHost() => CloseDialogCommand.Execute(null);
    }
}

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models
{
    public enum DialogType { TextTitleButton, TextTitleImageIconButton }

    public sealed class PopupConfigParams
    {
        public string? TitleText { get; set; }
        public string? ContentText { get; set; }
        public string? YesButtonText { get; set; }
        public string? NoButtonText { get; set; }
        public IBrush? TitleTextForeground { get; set; }
        public IBrush? ContentTextForeground { get; set; }
        public double TitleTextFontSize { get; set; } = 32;
        public double ContentTextFontSize { get; set; } = 24;
        public double TitleImageWidth { get; set; }
        public double TitleImageHeight { get; set; }
        public Thickness TitleImageMargin { get; set; }
        public double BorderWidth { get; set; } = double.NaN;
        public double BorderHeight { get; set; } = double.NaN;
        public double ButtonOneImageWidth { get; set; }
        public double ButtonOneImageHeight { get; set; }
        public Thickness ButtonOneImageMargin { get; set; }
    }
}

namespace Solribex.Apresentacao.Avalonia.PopUp
{
    /// <summary>The "saved" popup: a message and a Close button that closes the dialog host showing it.</summary>
    public sealed class PopUpSalvar : IDataTemplate
    {
        public bool Match(object? data) => true;

        public Control Build(object? param)
        {
            Border caixa = null!;
            var fechar = Sobreposicao.Botao("Fechar", () => caixa.FindAncestorOfType<DialogHostComp.DialogHost>()?.CloseDialogCommand.Execute(null));
            caixa = Sobreposicao.Caixa("Salvo!", "Configurações salvas com sucesso.", new[] { fechar });
            return caixa;
        }
    }
}
