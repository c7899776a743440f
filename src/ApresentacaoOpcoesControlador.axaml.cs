using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Buttons.CardButtons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Assets;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloPrincipalAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo;

public class ApresentacaoOpcoesControlador :
    UserControl<ModeloApresentacaoOpcoesControlador, Void, Void>
{
    internal VCardController? VccCardFertilHidraulico;

    internal VCardController? VccCardFertilEletrico;

    internal VCardController? VccCardFertilHTresProdutos;

    public ApresentacaoOpcoesControlador()
    {
        InitializeComponent();
        LanguageResourcesFertil.Culture = new("pt-BR");
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        VccCardFertilHidraulico = this.FindNameScope()?.Find<VCardController>("VccCardFertilHidraulico");
        VccCardFertilEletrico = this.FindNameScope()?.Find<VCardController>("VccCardFertilEletrico");
        VccCardFertilHTresProdutos = this.FindNameScope()?.Find<VCardController>("VccCardFertilHTresProdutos");
    }
}
