using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Layout;
using Solribex.Apresentacao.Avalonia.Cards.Enums;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;
public partial class ApresentacaoStatusHidraulico : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoStatusHidraulico, Void, Void>
{
    public ApresentacaoStatusHidraulico()
    {
        InitializeComponent(loadXaml: true);
        
        ApplyCardStyles(gpsCard);
        ApplyCardStyles(pilotoCard);
        ApplyCardStyles(tanqueCard);
        ApplyCardStyles(motorCard);
    }

    public System.Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; } = default!;

    private void ApplyCardStyles(Solribex.Apresentacao.Avalonia.Cards.VCardInfo card)
    {
        switch (card.VCardBackgroundEnum)
        {
            case VCardInfoBackgroundState.Disconnected:
                card.VCardContentTextForeground = Brush.Parse("#BCBCBC");
                card.VCardContentIconForeground = Brush.Parse("#BCBCBC");
                card.VCardContentTextMargin = Thickness.Parse("0, 37, 0, 0");
                card.VCardStatusEllipseMargin = Thickness.Parse("20, 0, 8, 0");
                card.VCardStatusText = "Desconectado";
                break;
            case VCardInfoBackgroundState.Connected:
                card.VCardBorderBrush = Brush.Parse("#DBFAA8");
                card.VCardStatusEllipseBackground = Brush.Parse("#DBFAA8");
                card.VCardContentTextMargin = Thickness.Parse("0, 37, 0, 0");
                card.VCardStatusEllipseMargin = Thickness.Parse("0, 0, 8, 0");
                card.VCardStatusText = "Conectado";
                break;
            case VCardInfoBackgroundState.Default:
                card.VCardBorderBrush = Brush.Parse("#B30910");
                card.VCardStatusEllipseBackground = Brush.Parse("#FFC140");
                card.VCardStatusEllipseVerticalAlignment = VerticalAlignment.Top;
                card.VCardContentTextMargin = Thickness.Parse("0, 11, 0, 0");
                card.VCardStatusEllipseMargin = Thickness.Parse("5, 11.18, 8, 0");
                card.VCardStatusText = "Sem Combustível";
                break;
        }
    }
}
