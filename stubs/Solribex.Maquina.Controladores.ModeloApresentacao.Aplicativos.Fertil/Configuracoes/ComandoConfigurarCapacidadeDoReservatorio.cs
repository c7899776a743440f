// Stand-in for the command that writes the reservoir capacities of products 1 to 3 to the controller: the
// product names, capacities and alarm levels of the capacity screen's model. It fails (throws) when a value
// is missing or an alarm level is above its capacity, and then nothing is written.
using Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Commands;

public class ComandoConfigurarCapacidadeDoReservatorio
{
    private readonly ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio modelo;

    public ComandoConfigurarCapacidadeDoReservatorio(ModeloApresentacaoConfiguracaoCapacidadeDoReservatorio modelo) => this.modelo = modelo;

    public void Executar()
    {
        var (nomes, capacidades) = (modelo.Nomes, modelo.Capacidades);
        var alarmes = modelo.Alarmes;
        for (var i = 0; i < capacidades.Length; i++)
        {
            if (capacidades[i] is not float capacidade || alarmes[i] is not float alarme)
                throw new InvalidOperationException($"Produto {i + 1}: capacidade e alarme são obrigatórios.");
            if (alarme > capacidade)
                throw new InvalidOperationException($"Produto {i + 1}: o alarme passa da capacidade do tanque.");
        }
        for (var i = 0; i < capacidades.Length; i++)
        {
            if (!string.IsNullOrWhiteSpace(nomes[i]))
                modelo.Controlador.Produtos[i].Nome = nomes[i];
            modelo.Controlador.ConfigurarTanque(i + 1, capacidades[i]!.Value, alarmes[i]!.Value);
        }
    }
}
