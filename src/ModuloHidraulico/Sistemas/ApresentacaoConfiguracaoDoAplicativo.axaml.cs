/*
 * Code-behind for an Avalonia user control bound to a hydraulic configuration view model: the
 * constructor loads its markup, and the owner supplies a device monitor and a callback that takes
 * a menu option after construction.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas;

public partial class ApresentacaoConfiguracaoDoAplicativo : Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoDoAplicativoHidraulico, Void, Void>
{
    public ApresentacaoConfiguracaoDoAplicativo()
    {
        // Loads the control's markup, so elements declared there are only usable after this call.
        InitializeComponent();
    }

    /// <summary>The device monitor the fixed-rate configuration screen forwards.</summary>
    public Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao.MonitorDispositivos? MonitorDispositivos { get; private set; }

    /// <summary>
    /// Because the setter is private, this method is how outside code sets the monitor; until it is
    /// called, the property stays null.
    /// </summary>
    public void SetMonitorDispositivos(Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao.MonitorDispositivos monitorDispositivos) => MonitorDispositivos = monitorDispositivos;
    
    /// <summary>
    /// This class never assigns it, so it stays null until an owner sets it.
    /// </summary>
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
}
