// Stand-in for the kinds of command a navigation screen's section buttons carry; a button's text names one.
namespace Solribex.Maquina.Controladores.ModeloApresentacao.Aplicativos.Fertil.Utils;

public enum TypeOfCommand
{
    Nenhum,
}
