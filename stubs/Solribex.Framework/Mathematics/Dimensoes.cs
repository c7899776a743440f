// Stand-in for Solribex.Mathematics' units: a quantity in one unit, held as a float `Value` (the converters read
// `num.Value.Value` into a float); those the controller stand-in sets convert from a plain float.
using System.Globalization;

namespace Solribex.Mathematics.Model.Dimensions
{
    /// <summary>A percentage (0-100).</summary>
    public readonly record struct Percent(float Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Area
{
    public readonly record struct Hectare(float Value)
    {
        public static implicit operator Hectare(float valor) => new(valor);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " ha";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Length
{
    public readonly record struct Kilometre(float Value);
}

namespace Solribex.Mathematics.Model.Dimensions.Speed
{
    public readonly record struct KilometrePerHour(float Value)
    {
        public static implicit operator KilometrePerHour(float valor) => new(valor);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " km/h";
    }
}

namespace Solribex.Mathematics.Model.Dimensions.Time
{
    public readonly record struct Second(float Value)
    {
        public static implicit operator Second(float valor) => new(valor);

        public override string ToString() => Value.ToString(CultureInfo.InvariantCulture) + " s";
    }
}

// Imported by the screens but nothing taken from them: each namespace only needs to exist.
namespace Solribex.Mathematics.Model { internal static class Vazio { } }
namespace Solribex.Mathematics.Model.Dimensions.PlaneAngle { internal static class Vazio { } }
namespace Solribex.Mathematics.Model.Geographic { internal static class Vazio { } }
namespace Solribex.Mathematics.Infraestrutura { internal static class Vazio { } }
