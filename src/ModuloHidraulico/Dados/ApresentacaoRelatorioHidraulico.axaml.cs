/*
 * User control for the hydraulic report view that exposes a bindable flag for hiding or showing
 * navigation, plus a click handler that asks the host to open the 2D navigation screen. The host
 * assigns the two callback properties after construction; the flag raises PropertyChanged only
 * when its value actually changes.
 */
using Avalonia.Interactivity;
using System;
using System.ComponentModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloHidraulicoAplicativo;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Dados;

public partial class ApresentacaoRelatorioHidraulico :
    UserControl<ModeloApresentacaoRelatorioHidraulico>,
    INotifyPropertyChanged
{
    /// <summary>
    /// Backing field for OcultarVisualizarNavegacao; starts false.
    /// </summary>
    private bool ocultarVisualizarNavegacao;

    public ApresentacaoRelatorioHidraulico()
    {
        InitializeComponent();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public System.Action<TiposTelas> ShowScreenAction { get; set; }
    public Action<OpcoesDeMenuTelas> ShowTelaConfiguracaoAction { get; set; }
    public bool OcultarVisualizarNavegacao
    {
        get => ocultarVisualizarNavegacao;
        set
        {
            // Skipping equal values avoids redundant notifications, so setting true twice raises
            // one event.
            if (ocultarVisualizarNavegacao == value)
                return;

            ocultarVisualizarNavegacao = value;
            OnPropertyChanged(nameof(OcultarVisualizarNavegacao));
        }
    }
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    private void AbrirNavegacao_Click(object sender, RoutedEventArgs e)
    {
        // The configuration callback takes precedence; ShowScreenAction is used only when it is
        // null, and with both null the click does nothing.
        if (ShowTelaConfiguracaoAction != null)
        {
            ShowTelaConfiguracaoAction.DynamicInvoke(TiposTelas.ApresentacaoNavegacaoFertil2D);
        }
        else
        {
            ShowScreenAction?.Invoke(TiposTelas.ApresentacaoNavegacaoFertil2D);
        }
    }
}
