// Stand-in for the Solribex control library's Preview marker types: generic arguments of the screens' base
// that carry nothing.
namespace Solribex.Apresentacao.Avalonia.Preview;

public enum EmptyEnum
{
}
