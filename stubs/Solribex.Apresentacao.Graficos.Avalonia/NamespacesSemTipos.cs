// Stand-in for the parts of the Solribex charts library that the screens import with `using` but take nothing
// from: each namespace only needs to exist.
namespace Solribex.Apresentacao.Graficos { internal static class Vazio { } }
namespace Solribex.Apresentacao.Graficos.Avn.SkiaSharp { internal static class Vazio { } }
