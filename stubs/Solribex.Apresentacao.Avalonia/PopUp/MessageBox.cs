// Stand-in for the Solribex control library's message box: shown over the window of its owner, with one button
// per ButtonDefinition; ShowAsPopupAsync completes with the name of the button chosen.
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.PopUp.Interfaces;

namespace Solribex.Apresentacao.Avalonia.PopUp.Interfaces
{
    public interface IVMessageBox<T>
    {
        Task<T> ShowAsPopupAsync(Control owner);
    }
}

namespace Solribex.Apresentacao.Avalonia.PopUp
{
    public sealed class ButtonDefinition
    {
        public string Name { get; set; } = "";
    }

    public sealed class MessageBoxCustomParams
    {
        public List<ButtonDefinition> ButtonDefinitions { get; set; } = new();
        public string? ContentHeader { get; set; }
        public string? ContentMessage { get; set; }
        public WindowStartupLocation WindowStartupLocation { get; set; }
        public bool CanResize { get; set; }
        public double MaxWidth { get; set; } = double.PositiveInfinity;
        public double MaxHeight { get; set; } = double.PositiveInfinity;
        public SizeToContent SizeToContent { get; set; }
        public bool ShowInCenter { get; set; }
        public bool Topmost { get; set; }
    }

    public static class VMessageBoxManager
    {
        public static IVMessageBox<string> GetMessageBoxCustom(MessageBoxCustomParams parametros) => new CaixaDeMensagem(parametros);

        private sealed class CaixaDeMensagem(MessageBoxCustomParams parametros) : IVMessageBox<string>
        {
            public Task<string> ShowAsPopupAsync(Control owner)
            {
                var resposta = new TaskCompletionSource<string>();
                Action fechar = () => { };
                var botoes = parametros.ButtonDefinitions.Select(b => Sobreposicao.Botao(b.Name, () =>
                {
                    fechar();
                    resposta.TrySetResult(b.Name);
                }));
                var caixa = Sobreposicao.Caixa(parametros.ContentHeader, parametros.ContentMessage, botoes.ToList());
                caixa.MaxWidth = parametros.MaxWidth;
                fechar = Sobreposicao.Mostrar(owner, caixa);
                return resposta.Task;
            }
        }
    }
}
