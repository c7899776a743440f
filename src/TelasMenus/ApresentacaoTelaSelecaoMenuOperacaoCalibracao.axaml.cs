/*
 * Avalonia code-behind for a calibration menu selection screen, binding its XAML to a generic
 * UserControl base typed with its presentation model, IdentidadeTipoControlador and Void.
 */
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasMenus;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasMenus;

/// <summary>
/// Apresentação da Tela de Seleção de Menu de Operação de Calibração
/// </summary>
public partial class ApresentacaoTelaSelecaoMenuOperacaoCalibracao: UserControl<ModeloApresentacaoTelaSelecaoMenuOperacaoCalibracao,
	IdentidadeTipoControlador, Void>
{
	public ApresentacaoTelaSelecaoMenuOperacaoCalibracao()
	{
		// Loads the paired .axaml markup; child controls declared there exist only after this
		// call.
		InitializeComponent();
	}
}
