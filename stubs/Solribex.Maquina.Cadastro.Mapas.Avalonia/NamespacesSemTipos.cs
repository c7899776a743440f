// Stand-in for a part of the map library that the screens import with `using` but take nothing from.
namespace Solribex.Maquina.Cadastro.Mapas.Avalonia.MapaSkia { internal static class Vazio { } }
