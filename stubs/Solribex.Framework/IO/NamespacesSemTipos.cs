// Stand-in for a framework namespace that the dose screen (file and message dialogs) imports but takes nothing from.
namespace Solribex.Framework.Infraestrutura { internal static class Vazio { } }
