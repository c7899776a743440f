// Stand-in for the application's string resources: each name the screens use, with its Portuguese text.
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Fertil.Resources;

/// <summary>
/// Every property here returns a fixed Portuguese text, set once when the class is first used, so
/// the text stays the same whatever the current culture is.
/// </summary>
public static class StringsFertil
{
    public static string AbastecaOTanqueDoProduto1 { get; } = "Abasteça o tanque do produto 1";

    public static string AbastecaOTanqueDoProduto2 { get; } = "Abasteça o tanque do produto 2";

    public static string AbastecaOTanqueDoProduto3 { get; } = "Abasteça o tanque do produto 3";

    public static string Abastecer { get; } = "Abastecer";

    public static string AbastecerTanque { get; } = "Abastecer tanque";

    public static string AbastecimentoDoTanqueDoProdutoConcluido { get; } = "Abastecimento do tanque do produto concluído";

    public static string AlarmeExclamacao { get; } = "Alarme!";

    public static string AlarmeNivelDoTanqueAtingidoProduto1 { get; } = "Alarme: nível do tanque atingido no produto 1";

    public static string AlarmeNivelDoTanqueAtingidoProduto2 { get; } = "Alarme: nível do tanque atingido no produto 2";

    public static string AlarmeNivelDoTanqueAtingidoProduto3 { get; } = "Alarme: nível do tanque atingido no produto 3";

    public static string AlarmesTanque { get; } = "Alarmes do tanque";

    public static string AltaPrioridade { get; } = "Alta prioridade";

    public static string ApresentacaoListaDeAlarmesTitle { get; } = "Lista de alarmes";

    public static string ApresentacaoTelaSelecaoMenuRelatorioMapa { get; } = "Mapa";

    public static string Atencao { get; } = "Atenção";

    public static string BaixaPrioridade { get; } = "Baixa prioridade";

    public static string CapacidadeTanque { get; } = "Capacidade do tanque";

    public static string CapacidadeTotalKgPt1 { get; } = "Capacidade total:";

    public static string CapacidadeTotalKgPt2 { get; } = "kg";

    public static string ConfigAppSalvas { get; } = "Configurações salvas";

    public static string Configuracao { get; } = "Configuração";

    public static string Doses { get; } = "Doses";

    public static string Fechar { get; } = "Fechar";

    public static string Indicadores { get; } = "Indicadores";

    public static string InformacaoDose { get; } = "Informação da dose";

    public static string InsiraQtdeProduto { get; } = "Insira a quantidade do produto";

    public static string InsiraValor { get; } = "Insira o valor";

    public static string InstabilidadeNaCorrenteEletrica { get; } = "Instabilidade na corrente elétrica";

    public static string MapaTaxaVariada { get; } = "Mapa de taxa variada";

    public static string MediaPrioridade { get; } = "Média prioridade";

    public static string MotorParadoVerifiqueImediatamente { get; } = "Motor parado, verifique imediatamente";

    public static string MotorPosicional { get; } = "Motor posicional";

    public static string Nao { get; } = "Não";

    public static string NomeProduto { get; } = "Nome do produto";

    public static string OperacaoPopUpDoseNao { get; } = "Não";

    public static string OperacaoPopUpDoseSim { get; } = "Sim";

    public static string OperacaoPopUpDoseText1 { get; } = "Nenhuma dose foi configurada.";

    public static string OperacaoPopUpDoseText2 { get; } = "Deseja configurar a dose agora?";

    public static string PerdaDeSinalGPS { get; } = "Perda de sinal do GPS";

    public static string Relatorio { get; } = "Relatório";

    public static string RPMMaximoAtingido { get; } = "RPM máximo atingido";

    public static string RPMMinimoAtingido { get; } = "RPM mínimo atingido";

    public static string SairDaAplicacao { get; } = "Sair da aplicação";

    public static string Salvar { get; } = "Salvar";

    public static string Sim { get; } = "Sim";

    public static string Sucesso { get; } = "Sucesso";

    public static string Tabela { get; } = "Tabela";

    public static string Tanque { get; } = "Tanque";

    public static string TanqueAbastecido { get; } = "Tanque abastecido";

    public static string TanqueDoProduto { get; } = "Tanque do produto";

    public static string TanqueExclamacao { get; } = "Tanque!";

    public static string TanqueTitulo { get; } = "Tanque";

    public static string TelaSelecaoMenuGpsDeslocamentoHorizontal { get; } = "Deslocamento horizontal";

    public static string TelaSelecaoMenuGpsInformacaoAntena { get; } = "Informação da antena";

    public static string TelaSelecaoMenuInstalacaoAplicativo { get; } = "Aplicativo";

    public static string TelaSelecaoMenuInstalacaoSecoes { get; } = "Seções";

    public static string TelaSelecaoMenuInstalacaoTanque { get; } = "Tanque";

    public static string TelaSelecaoMenuInstalacaoTitle { get; } = "Instalação";

    public static string TelaSelecaoMenuInstalarConfiguracao { get; } = "Configuração";

    public static string TelaSelecaoMenuInstalarManutencao { get; } = "Manutenção";

    public static string TelaSelecaoMenuInstalarOperacao { get; } = "Operação";

    public static string TelaSelecaoMenuManutencaoConfiguracaoMotor { get; } = "Configuração do motor";

    public static string TelaSelecaoMenuManutencaoSensorProfundidade { get; } = "Sensor de profundidade";

    public static string TelaSelecaoMenuManutencaoTitle { get; } = "Manutenção";

    public static string TelaSelecaoMenuOperacaoCalibracaoTextoBotao { get; } = "Calibração";

    public static string TelaSelecaoMenuOperacaoCalibracaoTitle { get; } = "Operação e calibração";

    public static string TelaSelecaoMenuOperacaoCalibracaoVolume { get; } = "Volume";

    public static string Trabalho { get; } = "Trabalho";

    public static string TuboDeAduboNaoAtivo { get; } = "Tubo de adubo não ativo";

    public static string ValorDaDoseForaDaConfiguracao { get; } = "Valor da dose fora da configuração";

    public static string VoceDesejaSairDaTelaDeNavegacao { get; } = "Você deseja sair da tela de navegação?";

    public static string Voltar { get; } = "Voltar";
}
