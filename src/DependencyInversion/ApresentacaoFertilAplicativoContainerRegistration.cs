/*
 * Collects the fertilizer app's screen registrations into one container builder, so a host can add
 * them as a single unit. The class passes its base constructor a lazy sequence of two builders:
 * the configuration module's registration builder, then a builder that wraps every screen type
 * listed below. Both methods are C# iterators, so nothing inside them is constructed until the
 * base enumerates them, and each enumeration builds fresh objects. The two static methods share no
 * state. Adding a screen means adding one line to the registration list.
 */
using System.Collections.Generic;

using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.DependencyInversion;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dose;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.ModuloPrincipal;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloEletrico.GPS;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Calibrar;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Dados;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Operacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.Sistemas;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloNenhum;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Views;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Instalacao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.Configuracoes.Instalacao.Manutencao;
using Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.ModuloHidraulico.GPS;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Aplicativo.DependencyInversion
{
    /// <summary>
    /// Declares no members beyond the constructor. Everything it contributes comes from the
    /// builders handed to the base class.
    /// </summary>
    public class ApresentacaoFertilAplicativoContainerRegistration : ImmutableContainerBuilder
    {
        /// <summary>
        /// Passes the iterator itself, not a materialized list, so the two builders are created
        /// while the base enumerates the sequence rather than here.
        /// </summary>
        public ApresentacaoFertilAplicativoContainerRegistration() : base(GetBuilders())
        {

        }
		
        /// <summary>
        /// Builders come out in yield order: the configuration registration first, the screen
        /// builder second. Swapping the two lines reverses that order for whatever consumes the
        /// sequence.
        /// </summary>
        private static IEnumerable<ContainerBuilder> GetBuilders()
        {
            // Included here so that registering this one class also pulls in the fertilizer
            // configuration registrations, and a host need not add that builder separately.
            yield return new ApresentacaoFertilConfiguracaoContainerRegistration();
            // GetRegistrations is called here, but because it is an iterator its body runs only
            // when this inner builder enumerates it. A repeated enumeration calls CreateTransient
            // again for every type.
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }
		
        /// <summary>
        /// Each line yields one registration for the concrete type given as the generic argument.
        /// CreateTransient is a static helper reached through the base class chain. Types not
        /// listed here get no registration from this builder.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Electric-module screens start here and run through ApresentacaoStatusEletrico.
            // ApresentacaoListaDeAlarmes and ApresentacaoDoseTaxaVariada carry no Eletrico suffix
            // but sit inside that group.
            yield return CreateTransient<ApresentacaoOpcoesControlador>();
            yield return CreateTransient<ApresentacaoConfiguracaoFertilEletrico>();
            yield return CreateTransient<ApresentacaoDoseTeoricaEletrico>();
            yield return CreateTransient<Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoAplicativo>();
            yield return CreateTransient<ApresentacaoInformacaoDoSistemaEletrico>();
            yield return CreateTransient<ModuloHidraulico.Calibrar.ApresentacaoTesteCalibracaoHidraulico>();
            yield return CreateTransient<ApresentacaoSeletorFertilEletricoMapas>();
            yield return CreateTransient<ApresentacaoTabelaDeDosesEletrico>();
            yield return CreateTransient<ApresentacaoTesteRPMMaximoEletrico>();
            yield return CreateTransient<ModuloEletrico.Operacao.ApresentacaoListaDeAlarmes>();
            yield return CreateTransient<ApresentacaoNavegacaoFertil3DEletrico>();
            yield return CreateTransient<ApresentacaoNavegacaoFertil2DEletrico>();
            yield return CreateTransient<ApresentacaoOperacaoFertilEletrico>();
            yield return CreateTransient<ApresentacaoQuantidadeDeProduto>();
            yield return CreateTransient<Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoReservatorio>();
            yield return CreateTransient<ApresentacaoMapaEletrico>();
            yield return CreateTransient<ApresentacaoRelatorio>();
            yield return CreateTransient<ModuloEletricoTaxaFixa.GPS.ApresentacaoConfiguracoesGpsFertilEletricoTaxaFixa>();
            yield return CreateTransient<ApresentacaoInformacoesGpsFertilEletrico>();
            yield return CreateTransient<ApresentacaoDoseTaxaVariada>();
            yield return CreateTransient<ApresentacaoStatusEletrico>();
            // Hydraulic-module screens follow and mostly mirror the electric set by name.
            // ApresentacaoTrabalhoHidraulico and ApresentacaoTesteVolumeHidraulico have no
            // electric counterpart in this list, and ApresentacaoNavegacaoFertil3DEletrico has no
            // hydraulic one.
            yield return CreateTransient<ApresentacaoTabelaDeDosesHidraulico>();
            yield return CreateTransient<ApresentacaoTesteCalibracaoHidraulico>();
            yield return CreateTransient<ApresentacaoTesteRPMMaximo>();
            yield return CreateTransient<TelasGeraisDeConfiguracao.ApresentacaoMapa>();
            yield return CreateTransient<ApresentacaoRelatorioHidraulico>();
            yield return CreateTransient<ApresentacaoDoseTeoricaTaxaFixa>();
            yield return CreateTransient<ApresentacaoInformacoesGpsFertilHidraulico>();
            yield return CreateTransient<ModuloHidraulico.ApresentacaoNavegacaoFertil2DHidraulico>();
            yield return CreateTransient<ApresentacaoConfiguracaoDoReservatorioHidraulico>();
            yield return CreateTransient<TelasGeraisDeConfiguracao.ApresentacaoListaDeAlarmes>();
            yield return CreateTransient<ApresentacaoOperacaoFertil>();
            yield return CreateTransient<ApresentacaoQuantidadeDeProduto>();
            yield return CreateTransient<ApresentacaoConfiguracaoDoAplicativoHidraulico>();
            yield return CreateTransient<ApresentacaoInformacaoDoSistemaHidraulico>();
            yield return CreateTransient<ApresentacaoSeletorFertilHidraulicoMapas>();
            yield return CreateTransient<ApresentacaoConfiguracaoFertilHidraulico>();
            // The status screen (GPS, pilot, motor and tank cards) is one screen for both modules.
            yield return CreateTransient<ApresentacaoStatusEletrico>();
            yield return CreateTransient<ApresentacaoTrabalhoHidraulico>();
            yield return CreateTransient<ApresentacaoTesteVolumeHidraulico>();
            yield return CreateTransient<TelasGeraisDeConfiguracao.ApresentacaoConfiguracaoTanque>();
            // The single type from the ModuloNenhum namespace, followed by the start screen and
            // the installation-selection menus.
            yield return CreateTransient<ApresentacaoFertilNenhum>();
            // The three-product module's screen, which the controller chooser opens.
            yield return CreateTransient<ModuloHidraulicoTresProdutos.ApresentacaoFertilMotorHidraulicoTresProdutos>();
            // The selection screens nest by name (installation, then operation, then calibration),
            // but each is registered independently, so their order in this list does not express
            // that nesting.
            yield return CreateTransient<ApresentacaoTelaInicialFertil>();
            yield return CreateTransient<TelasMenus.ApresentacaoTelaSelecaoMenuInstalar>();
            yield return CreateTransient<ApresentacaoTelaSelecaoInstalacaoOperacaoFertil>();
            yield return CreateTransient<ApresentacaoTelaSelecaoInstalacaoOperacaoCalibracaoFertil>();
            yield return CreateTransient<ApresentacaoTelaSelecaoInstalacaoInstalacaoFertil>();
            yield return CreateTransient<TelasMenus.ApresentacaoTelaSelecaoMenuGps>();
            yield return CreateTransient<TelasMenus.ApresentacaoTelaSelecaoMenuRelatorio>();
            yield return CreateTransient<TelasMenus.ApresentacaoTelaSelecaoMenuManutencao>();
            // The two closing entries are unsuffixed screens shared across modules. Nothing here
            // removes duplicates, so listing a type twice yields two separate registrations.
            yield return CreateTransient<Configuracoes.Instalacao.Instalacao.ApresentacaoConfiguracaoDoAplicativo>();
            yield return CreateTransient<ApresentacaoConfiguracaoFertilMotor>();
        }
    }
}
