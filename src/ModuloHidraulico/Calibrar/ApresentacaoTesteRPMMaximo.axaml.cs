/*
 * Builds an Avalonia view from its XAML markup and exposes a settable callback that takes a
 * menu-screen option. The generic base ties the view to the hydraulic maximum-RPM test
 * configuration model.
 */
using System;

using Avalonia.Controls;

using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;

using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;

public partial class ApresentacaoTesteRPMMaximo : UserControl<
    ModeloApresentacaoConfiguracaoTesteRPMMaximoHidraulico, 
    Void,
    Void
    >
{

    #region Expostos
    /// <summary>
    /// Starts as null until a host assigns it, so any code invoking it must set it first.
    /// </summary>
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }


    #endregion
    public ApresentacaoTesteRPMMaximo()
    {
        // Loads the layout from the paired .axaml file.
        InitializeComponent();
        
    }




}
