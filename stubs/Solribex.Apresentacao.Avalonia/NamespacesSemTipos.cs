// Stand-in for the parts of the Solribex control library that the screens import with `using` but take nothing
// from: each namespace only needs to exist.
namespace Solribex.Apresentacao.Avalonia.Anexos { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Behaviours.DrawerBehaviour { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Converters { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.EventArgs { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Icones { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Controls { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Preview.Attributes { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaCalibracao { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracao { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracaoEstacao { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaConfiguracoesAplicacao { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaMapaPreview { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Resources.TelaRelatorio { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Results { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Security { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Shared { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.Structs { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.TextBox { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.UserControl { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.ViewModel { internal static class Vazio { } }
namespace Solribex.Apresentacao.Avalonia.VirtualKeyboard.Avalonia { internal static class Vazio { } }
