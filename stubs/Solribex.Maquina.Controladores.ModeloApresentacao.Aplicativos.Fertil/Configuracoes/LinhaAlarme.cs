// Stand-in for a row of the shared alarm grid: what was raised, when, its priority and how many times.
namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.TelasGeraisDeConfiguracao;

public record LinhaAlarme(string Descricao, string Data, string Hora, string Prioridade, int Quantidade);
