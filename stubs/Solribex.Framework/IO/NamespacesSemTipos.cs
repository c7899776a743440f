// Stand-in for framework namespaces that the screens import but take nothing from: each only needs to exist.
namespace Solribex.Framework.Infraestrutura { internal static class Vazio { } }
namespace Solribex.Presentation.Controls.Media { internal static class Vazio { } }
namespace Solribex.Presentation.Mapping { internal static class Vazio { } }
