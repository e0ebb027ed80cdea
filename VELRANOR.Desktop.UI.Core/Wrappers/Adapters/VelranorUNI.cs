using VELRANOR.Desktop.UI.Core.Components;

namespace VELRANOR.Desktop.Wrappers.Adapters
{
    /// <summary>
    /// Converts values between the units of each <see cref="ConvertComponentType"/>. A value in a
    /// unit is value * factor in the quantity's first unit; a temperature is (value + offset) *
    /// factor in K.
    /// </summary>
    public class VelranorUNI
    {
        private const double Foot = 0.3048;
        private const double Inch = 0.0254;
        private const double Pound = 0.45359237;
        private const double Barrel = 0.158987294928;
        private const double Psi = 6.894757293168361;

        /// <summary>
        /// One standard cubic foot (60 F, 14.7 psi) in standard cubic metres (15 C, 101.325 kPa).
        /// </summary>
        private const double StdCubicFoot = Foot * Foot * Foot * (14.7 * Psi / 101.325) * (288.15 / (519.67 / 1.8));

        private static readonly string[][] UnitNames =
        {
            new[] { "m", "ft", "in", "cm", "mm", "km", "mile" },
            new[] { "m2", "cm2", "ft2", "in2", "hectare", "acre", "km2", "sq mile" },
            new[] { "m3", "L", "ft3", "bbl", "cm3", "in3" },
            new[] { "kg", "lb", "g", "ton" },
            new[] { "kg/m3", "g/cm3", "lb/ft3" },
            new[] { "kPa", "bar", "psi", "atm", "kg/cm2" },
            new[] { "C", "F", "R", "K" },
            new[] { "Sm3/d", "Sm3/h", "scf/d", "MMscf/d" },
            new[] { "m3/h", "m3/d", "bbl/d", "L/min", "US gpm" },
            new[] { "kg/h", "kg/s", "lb/h", "t/d" },
            new[] { "kW", "W", "MJ/h", "Btu/h", "hp" },
            new[] { "s", "min", "h", "d" },
            new[] { "kJ/kg", "Btu/lb", "kcal/kg" }
        };

        private static readonly double[][] Factors =
        {
            new[] { 1, Foot, Inch, 0.01, 0.001, 1000, 1609.344 },
            new[] { 1, 1e-4, Foot * Foot, Inch * Inch, 1e4, 4046.8564224, 1e6, 1609.344 * 1609.344 },
            new[] { 1, 0.001, Foot * Foot * Foot, Barrel, 1e-6, Inch * Inch * Inch },
            new[] { 1, Pound, 0.001, 1000 },
            new[] { 1, 1000, Pound / (Foot * Foot * Foot) },
            new[] { 1, 100, Psi, 101.325, 98.0665 },
            new[] { 1, 1 / 1.8, 1 / 1.8, 1 },
            new[] { 1, 24, StdCubicFoot, 1e6 * StdCubicFoot },
            new[] { 1, 1 / 24.0, Barrel / 24, 0.06, 0.003785411784 * 60 },
            new[] { 1, 3600, Pound, 1000 / 24.0 },
            new[] { 1, 0.001, 1 / 3.6, 1.05505585262 / 3600, 0.74569987158227022 },
            new[] { 1, 60, 3600, 86400.0 },
            new[] { 1, 2.326, 4.1868 }
        };

        /// <summary>
        /// Offsets of the temperature units C, F, R and K, which make K the base: C + 273.15 and
        /// (F + 459.67) / 1.8.
        /// </summary>
        private static readonly double[] TemperatureOffsets = { 273.15, 459.67, 0, 0 };

        /// <summary>
        /// The unit names of the conversion type, in unit index order.
        /// </summary>
        public string[] GetUnitNames(int conversionType)
        {
            return UnitNames[conversionType];
        }

        /// <summary>
        /// Converts the value of the conversion type from one unit index to another.
        /// </summary>
        public double Convert(int conversionType, int fromUnit, int toUnit, double value)
        {
            double fromOffset = 0, toOffset = 0;
            if (conversionType == (int)ConvertComponentType.Temperature)
            {
                fromOffset = TemperatureOffsets[fromUnit];
                toOffset = TemperatureOffsets[toUnit];
            }
            var factors = Factors[conversionType];
            return (value + fromOffset) * factors[fromUnit] / factors[toUnit] - toOffset;
        }
    }
}
