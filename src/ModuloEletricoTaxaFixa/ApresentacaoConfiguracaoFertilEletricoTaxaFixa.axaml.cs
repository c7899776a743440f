using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Solribex.Framework.Infraestrutura.Tools;
using Solribex.Presentation.View;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.Converters;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Calibrar;
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.ModuloEletricoTaxaFixaAplicativo;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.ModuloConfiguracaoControladorFertil;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Icones;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Dose;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.ModuloPrincipal;
using Solribex.Maquina.Controladores.ModeloAplicacao.Fertil;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.TelasOpcoesGerais.MenuOpcoesNavegacao;
using Solribex.Maquina.Controladores.Mensagens.Fertil.AtualizacaoDados;
using Solribex.Maquina.Controladores.Mensagens.Fertil.Calibracao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa.Operacao;
using Solribex.Maquina.Controladores.Mensagens.Fertil.FechamentoSecao.Controlador;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletricoTaxaFixa;

public partial class ApresentacaoConfiguracaoFertilEletricoTaxaFixa : UserControl<ModeloApresentacaoEletricoTaxaFixa, Void, Void>, INotifyPropertyChanged
{
    private readonly ApresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa;
    private readonly ApresentacaoInformacaoDoSistemaEletricoTaxaFixa apresentacaoInformacaoDoSistemaEletricoTaxaFixa;
    private readonly ApresentacaoTesteCalibracaoEletricoTaxaFixa apresentacaoTesteCalibracaoEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoFertilMotorEletricoTaxaFixa apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa;
    private readonly ApresentacaoDoseTeoricaEletricoTaxaFixa apresentacaoDoseTeoricaEletricoTaxaFixa;
    private readonly ApresentacaoTesteRPMMaximoEletricoTaxaFixa apresentacaoTesteRPMMaximoEletricoTaxaFixa;
    private readonly ApresentacaoTabelaDeDosesEletricoTaxaFixa apresentacaoTabelaDeDosesEletricoTaxaFixa;
    private readonly ApresentacaoListaDeAlarmesTaxaFixa apresentacaoListaDeAlarmesTaxaFixa;
    private readonly ApresentacaoOperacaoFertilEletricoTaxaFixa apresentacaoOperacaoTaxaFixa;
    private readonly ApresentacaoMapaEletricoTaxaFixa apresentacaoMapaEletricoTaxaFixa;
    private readonly ApresentacaoRelatorioEletricoTaxaFixa apresentacaoRelatorioEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa apresentacaoConfiguracoesGpsEletricoTaxaFixa;
    private readonly ApresentacaoInformacoesGpsFertilEletricoTaxaFixa apresentacaoInformacoesGpsEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoSecaoEletricoTaxaFixa apresentacaoConfiguracaoSecaoEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa;
    private readonly ApresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa;
    private Collection<VToggleButton> buttonList;
    private bool btnSistemas;
    private bool btnMotor;
    private bool btnVeiculo;
    private bool btnCalibrar;
    private bool btnGPS;
    private bool btnDados;
    private bool btnOperacao;
    private bool btnDose;
    private bool btnConfiguracao;
    private bool btnMapaTrabalho;
    private bool btnAlarmes;
    private bool btnRelatorio;
    
    public ApresentacaoConfiguracaoFertilEletricoTaxaFixa(
        ApresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa,
        ApresentacaoInformacaoDoSistemaEletricoTaxaFixa apresentacaoInformacaoDoSistemaEletricoTaxaFixa,
        ApresentacaoTesteCalibracaoEletricoTaxaFixa apresentacaoTesteCalibracaoEletricoTaxaFixa,
        ApresentacaoConfiguracaoFertilMotorEletricoTaxaFixa apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa,
        ApresentacaoDoseTeoricaEletricoTaxaFixa apresentacaoDoseTeoricaEletricoTaxaFixa,
        ApresentacaoTesteRPMMaximoEletricoTaxaFixa apresentacaoTesteRPMMaximoEletricoTaxaFixa,
        ApresentacaoTabelaDeDosesEletricoTaxaFixa apresentacaoTabelaDeDosesEletricoTaxaFixa,
        ApresentacaoListaDeAlarmesTaxaFixa apresentacaoListaDeAlarmesTaxaFixa,
        ApresentacaoOperacaoFertilEletricoTaxaFixa apresentacaoOperacaoTaxaFixa,
        ApresentacaoMapaEletricoTaxaFixa apresentacaoMapaEletricoTaxaFixa,
        ApresentacaoRelatorioEletricoTaxaFixa apresentacaoRelatorioEletricoTaxaFixa,
        ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa apresentacaoConfiguracoesGpsEletricoTaxaFixa,
        ApresentacaoInformacoesGpsFertilEletricoTaxaFixa apresentacaoInformacoesGpsEletricoTaxaFixa,
        ApresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa,
        ApresentacaoConfiguracaoSecaoEletricoTaxaFixa apresentacaoConfiguracaoSecaoEletricoTaxaFixa,
        ApresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa,
        ApresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa)
    {
        this.apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa = apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa;
        this.apresentacaoInformacaoDoSistemaEletricoTaxaFixa = apresentacaoInformacaoDoSistemaEletricoTaxaFixa;
        this.apresentacaoTesteCalibracaoEletricoTaxaFixa = apresentacaoTesteCalibracaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa = apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa;
        this.apresentacaoDoseTeoricaEletricoTaxaFixa = apresentacaoDoseTeoricaEletricoTaxaFixa;
        this.apresentacaoTesteRPMMaximoEletricoTaxaFixa = apresentacaoTesteRPMMaximoEletricoTaxaFixa;
        this.apresentacaoTabelaDeDosesEletricoTaxaFixa = apresentacaoTabelaDeDosesEletricoTaxaFixa;
        this.apresentacaoListaDeAlarmesTaxaFixa = apresentacaoListaDeAlarmesTaxaFixa;
        this.apresentacaoOperacaoTaxaFixa = apresentacaoOperacaoTaxaFixa;
        this.apresentacaoMapaEletricoTaxaFixa = apresentacaoMapaEletricoTaxaFixa;
        this.apresentacaoRelatorioEletricoTaxaFixa = apresentacaoRelatorioEletricoTaxaFixa;
        this.apresentacaoConfiguracoesGpsEletricoTaxaFixa = apresentacaoConfiguracoesGpsEletricoTaxaFixa;
        this.apresentacaoInformacoesGpsEletricoTaxaFixa = apresentacaoInformacoesGpsEletricoTaxaFixa;
        this.apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa = apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoSecaoEletricoTaxaFixa = apresentacaoConfiguracaoSecaoEletricoTaxaFixa;
        this.apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa = apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa;
        this.apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa = apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa;
        InitializeComponent(true);
        
        buttonList = new Collection<VToggleButton> { BottaoSistema,
            BotaoMotor,
            BotaoDose,
            BotaoCalibrar,
            BotaoGPS,
            BotaoVeiculo,
            BotaoOperacao,
            BotaoAlarmes,
            BotaoMapaTrabalho,
            BotaoRelatorio};

        FuncaoShowScreenConfiguracaoAction(OpcoesDeMenuTelas.MENU_SISTEMA);

        this.apresentacaoConfiguracaoDoAplicativoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoInformacaoDoSistemaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoDoseTeoricaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoFertilMotorEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTesteRPMMaximoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTesteCalibracaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoTabelaDeDosesEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoOperacaoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoMapaEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoListaDeAlarmesTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoRelatorioEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracoesGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoInformacoesGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoTipoAplicacaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoSecaoEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoDeslocamentoAntenaGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;
        this.apresentacaoConfiguracaoDeslocamentoImplementoGpsEletricoTaxaFixa.ShowTelaConfiguracaoAction += FuncaoShowScreenConfiguracaoAction;

        BarraEsquerdaExpander.PropertyChanged += BarraEsquerdaExpanderOnPropertyChanged;


        ComandoExibirOpcoesMenuConfiguracao = new SynchronizedCommand(ExibirConteudoMenuConfiguracao, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
		ComandoExibirOpcoesMenuOperacao = new SynchronizedCommand(ExibirConteudoMenuOperacao, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
		ComandoExibirOpcoesMenuDados = new SynchronizedCommand(ExibirConteudoMenuDados, SynchronizationBehavior.TestAndSet | SynchronizationBehavior.SkipIfRunning, true);
    }

    public event Action<TiposTelas> ShowScreenAction;
    public event PropertyChangedEventHandler PropertyChanged;

    #region Properties

    public bool TelaNavegacaoMapa3D { get; set; }
    public bool TelaNavegacaoMapa2D { get; set; }
    
    public ICommand ComandoExibirOpcoesMenuConfiguracao { get; set; }
    public ICommand ComandoExibirOpcoesMenuOperacao { get; set; }
    public ICommand ComandoExibirOpcoesMenuDados { get; set; }

    #endregion
}
