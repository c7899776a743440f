/*
 * Lists the kinds of screen the application can show: fertilizer configuration variants, 2D and 3D
 * navigation, operation, data, controller options, general configuration and tank screens.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo
{
    public enum TiposTelas
    {
        ApresentacaoConfiguracaoFertilHidraulico,
        ApresentacaoNavegacaoFertil2D,
        ApresentacaoNavegacaoFertil3D,
        ApresentacaoConfiguracaoFertilEletrico,
        ApresentacaoConfiguracaoFertilEletricoTaxaFixa,
        ApresentacaoOperacao,
        ApresentacaoDados,
        ApresentacaoOpcoesControlador,
        ApresentacaoConfiguracao,
        ApresentacaoTanque,
        ApresentacaoConfigurarTanque
    }
}
