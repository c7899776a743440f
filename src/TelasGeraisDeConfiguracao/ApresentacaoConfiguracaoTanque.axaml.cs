/*
 * Code-behind for the tank setup page that only loads the markup. That markup binds to
 * ModeloApresentacaoConfiguracaoTanque for tank selection, fill levels, refill amounts and the
 * back and refill commands.
 */
using Solribex.Apresentacao.Avalonia.Layout;
using Avalonia;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasGeraisDeConfiguracao;

public partial class ApresentacaoConfiguracaoTanque :
    Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoTanque, Tuple<Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados.IdentidadeTipoControlador, float[]>, Void>
{
    public ApresentacaoConfiguracaoTanque()
    {
        // Builds the controls declared in the markup, including the named fields TanqueProduto1
        // and TanqueProduto2; they stay null until this runs.
        InitializeComponent();
    }

    private void TanqueProduto3_ActualThemeVariantChanged(object? sender, EventArgs e) { }
}
