/*
 * Supplies the alarm-list control's shared display resources: a data template that shows each item
 * as wrapping white text, an items-panel template, vector icons for page navigation and sort
 * direction built from path markup, and a converter factory. The constructor loads the control's
 * XAML. The two templates are created once per type and shared by every instance, while each
 * factory method builds a fresh object on every call.
 */
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao
{
    public partial class ApresentacaoListaDeAlarmes : UserControl<ModeloApresentacaoListaDeAlarmes, IdentidadeTrabalho, Void>
    {
        /// <summary>
        /// Typed to object, so it matches any item; the empty Binding binds Text to the item
        /// itself. Each item gets its own TextBlock, and Wrap lets long alarm text break across
        /// lines instead of being clipped. The color value 0xFFFFFFFF is opaque white in ARGB
        /// order.
        /// </summary>
        private static readonly IDataTemplate ModeloTextoAlarme = new FuncDataTemplate<object>((_, _) => new TextBlock
        {
            FontSize = 22d,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFFu),
            [!TextBlock.TextProperty] = new Binding(),
            TextWrapping = TextWrapping.Wrap
        });

        /// <summary>
        /// The alpha byte 0x00 makes this background fully transparent. Unlike a null background, a
        /// transparent brush still lets the panel receive pointer hits across its empty space.
        /// </summary>
        private static readonly ITemplate<Panel> ModeloPainelItens = new FuncTemplate<Panel>(() => new StackPanel
        {
            Background = new ImmutableSolidColorBrush(0x00FFFFFFu)
        });

        public ApresentacaoListaDeAlarmes()
        {
            // Must run before any element defined in the XAML is used, since loading is what
            // creates and wires the markup-defined children.
            AvaloniaXamlLoader.Load(this);
        }

        private static Geometry CriarIconePrimeiraPagina()
        {
            // StreamGeometry.Parse builds a new geometry on each call, so callers never share one
            // instance; the same holds for the other icon methods below.
            return StreamGeometry.Parse("M5.41602 13.9927L15.3184 4.09033C16.0801 3.38721 16.0801 2.15674 15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361L1.43164 12.7036C0.669922 13.4067 0.669922 14.6372 1.43164 15.3403L12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903C16.0801 25.8872 16.0801 24.6567 15.3184 23.9536L5.41602 13.9927ZM16.666 13.9927L26.5684 4.09033C27.3301 3.38721 27.3301 2.15674 26.5684 1.45361C25.8652 0.691895 24.6348 0.691895 23.9316 1.45361L12.6816 12.7036C11.9199 13.4067 11.9199 14.6372 12.6816 15.3403L23.9316 26.5903C24.2832 26.9419 24.752 27.1177 25.2793 27.1177C25.748 27.1177 26.2168 26.9419 26.5684 26.5903C27.3301 25.8872 27.3301 24.6567 26.5684 23.9536L16.666 13.9927Z");
        }

        private static Geometry CriarIconePaginaAnterior()
        {
            return StreamGeometry.Parse("M13.6543 27.1177C13.127 27.1177 12.6582 26.9419 12.3066 26.5903L1.05664 15.3403C0.294922 14.6372 0.294922 13.4067 1.05664 12.7036L12.3066 1.45361C13.0098 0.691895 14.2402 0.691895 14.9434 1.45361C15.7051 2.15674 15.7051 3.38721 14.9434 4.09033L5.04102 13.9927L14.9434 23.9536C15.7051 24.6567 15.7051 25.8872 14.9434 26.5903C14.5918 26.9419 14.123 27.1177 13.6543 27.1177Z");
        }

        private static Geometry CriarIconeProximaPagina()
        {
            return StreamGeometry.Parse("M2.4043 27.1177C1.87695 27.1177 1.4082 26.9419 1.05664 26.5903C0.294922 25.8872 0.294922 24.6567 1.05664 23.9536L10.959 13.9927L1.05664 4.09033C0.294922 3.38721 0.294922 2.15674 1.05664 1.45361C1.75977 0.691895 2.99023 0.691895 3.69336 1.45361L14.9434 12.7036C15.7051 13.4067 15.7051 14.6372 14.9434 15.3403L3.69336 26.5903C3.3418 26.9419 2.87305 27.1177 2.4043 27.1177Z");
        }

        private static Geometry CriarIconeUltimaPagina()
        {
            return StreamGeometry.Parse("M15.3184 12.7036L4.06836 1.45361C3.36523 0.691895 2.13477 0.691895 1.43164 1.45361C0.669922 2.15674 0.669922 3.38721 1.43164 4.09033L11.334 13.9927L1.43164 23.9536C0.669922 24.6567 0.669922 25.8872 1.43164 26.5903C1.7832 26.9419 2.25195 27.1177 2.7793 27.1177C3.24805 27.1177 3.7168 26.9419 4.06836 26.5903L15.3184 15.3403C16.0801 14.6372 16.0801 13.4067 15.3184 12.7036ZM26.5684 12.7036L15.3184 1.45361C14.6152 0.691895 13.3848 0.691895 12.6816 1.45361C11.9199 2.15674 11.9199 3.38721 12.6816 4.09033L22.584 13.9927L12.6816 23.9536C11.9199 24.6567 11.9199 25.8872 12.6816 26.5903C13.0332 26.9419 13.502 27.1177 14.0293 27.1177C14.498 27.1177 14.9668 26.9419 15.3184 26.5903L26.5684 15.3403C27.3301 14.6372 27.3301 13.4067 26.5684 12.7036Z");
        }

        private static Geometry CriarSetaOrdenacaoAscendente()
        {
            // Draws a triangle 7 units wide and 8 tall with its tip at the top. The descending
            // version below mirrors it, with the tip at the bottom.
            return StreamGeometry.Parse("M0,8 L7,8 L3.5,0 Z");
        }

        private static Geometry CriarSetaOrdenacaoDescendente()
        {
            return StreamGeometry.Parse("M0,0 L7,0 L3.5,8 Z");
        }

        private static AllFieldsValidConverter CriarConversorCamposValidos()
        {
            // Returns a new converter on each call rather than a shared instance.
            return new AllFieldsValidConverter();
        }
    }
}
