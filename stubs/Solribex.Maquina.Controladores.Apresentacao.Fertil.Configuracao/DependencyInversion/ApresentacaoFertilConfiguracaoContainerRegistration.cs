// Stand-in for the configuration module's container registration: the shared configuration screens and their
// models, and the file and message dialogs that the screens of this application take in their constructors.
using Avalonia.Controls;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Presentation.View;

namespace Solribex.Maquina.Controladores.Apresentacao.Fertil.Configuracao.DependencyInversion;

public sealed class ApresentacaoFertilConfiguracaoContainerRegistration : ImmutableContainerBuilder
{
    public ApresentacaoFertilConfiguracaoContainerRegistration() : base(new[]
    {
        CreateTransient<ApresentacaoConfiguracaoSecao>(),
        CreateTransient<ApresentacaoConfiguracaoGps>(),
        CreateTransient<ApresentacaoConfiguracaoDeslocamentoAntenaGps>(),
        CreateTransient<ApresentacaoConfiguracaoDeslocamentoImplementoY>(),
        CreateTransient<ModeloApresentacaoConfiguracaoSecao>(),
        CreateTransient<ModeloApresentacaoConfiguracaoGps>(),
        CreateTransient<ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps>(),
        CreateTransient<ModeloApresentacaoConfiguracaoDeslocamentoImplementoY>(),
        CreateTransient<OpenFileDialog>(),
        CreateTransient<MessageDialog>(),
    })
    {
    }
}
