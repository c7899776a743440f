// Stand-in for the controller and machine message contracts the screens name: the identity of a controller
// type, of a work and of a device session, the variable-rate column and the device monitor the fixed-rate screens
// bind to. Plain data, as the callers use them.
using System.Collections.ObjectModel;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.TiposAplicacao;

namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados
{
    /// <summary>Which controller of which application type a screen configures (e.g. Fertil, 2).</summary>
    public sealed record IdentidadeTipoControlador(IdentidadeTipoAplicacao TipoAplicacao, int Numero);
}

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Trabalhos.Dados
{
    public sealed record IdentidadeTrabalho(Guid Id)
    {
        public IdentidadeTrabalho() : this(Guid.NewGuid())
        {
        }
    }
}

namespace Solribex.Maquina.Mensagens.ModuloOperacao.SessoesDoDispositivo.Dados
{
    public sealed class SessaoDoDispositivo
    {
    }
}

namespace Solribex.Maquina.Controladores.Mensagens.Fertil
{
    /// <summary>The column of the variable-rate map that gives the product's dose.</summary>
    public enum TaxaVariadaColuna
    {
        Nenhuma,
        Coluna1,
        Coluna2,
        Coluna3,
    }
}

namespace Solribex.Maquina.Controladores.Mensagens.DispositivosTrabalhandoPorAplicacao
{
    /// <summary>The devices seen on the machine: per application, the controllers, and the ones working.</summary>
    public sealed class MonitorDispositivos
    {
        public MonitorDispositivosTrabalhandoPorAplicacao MonitorDispositivosTrabalhandoPorAplicacao { get; } = new();

        public MonitorControladores MonitorControladores { get; } = new();

        public MonitorDispositivosTrabalhando MonitorDispositivosTrabalhando { get; } = new();
    }

    public sealed class MonitorDispositivosTrabalhandoPorAplicacao
    {
        public ObservableCollection<object> DispositivosTrabalhandoPorAplicacao { get; } = new();
    }

    public sealed class MonitorControladores
    {
        public ObservableCollection<object> Controladores { get; } = new();
    }

    public sealed class MonitorDispositivosTrabalhando
    {
        public object? Selecionado { get; set; }

        public ObservableCollection<object> DispositivosTrabalhando { get; } = new();
    }
}
