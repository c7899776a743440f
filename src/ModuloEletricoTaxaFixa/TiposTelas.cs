/*
 * Declares a six-member enumeration with no behavior; members take implicit values 0 through 5 in
 * order.
 */
namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public enum TiposTelas
{
    /// <summary>
    /// Being first, this member is 0, the enum's default value.
    /// </summary>
    ApresentacaoNavegacaoFertil2D,
    ApresentacaoNavegacaoFertil3D,
    ApresentacaoOpcoesControlador,
    ApresentacaoOperacao,
    ApresentacaoDados,
    ApresentacaoConfiguracao
}
