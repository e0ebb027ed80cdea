/*
 * Drives the Tools > Unit Converter view model as the view would, by choosing a quantity and
 * setting unit indexes and values on its From and To halves, then reading the converted To value.
 * The view model is built with a real VelranorUNI and a ConvertControlViewModelFactory sharing
 * that instance.
 */
using VELRANOR.Desktop.UI.Core.Components;
using VELRANOR.Desktop.Views;
using VELRANOR.Desktop.Wrappers.Adapters;
using Xunit;

namespace VELRANOR.Desktop.Tests
{
    /// <summary>
    /// Tools > Unit Converter, with the real factory and VelranorUNI.
    /// </summary>
    public class ConverterTests
    {
        private readonly ToolsConverterViewModel _converter;

        public ConverterTests()
        {
            var velranorUNI = new VelranorUNI();
            // xUnit creates a fresh class instance for each test, so each test starts from a new
            // converter.
            _converter = new ToolsConverterViewModel(velranorUNI, new ConvertControlViewModelFactory(velranorUNI));
        }

        [Fact]
        public void ConvertsTheFromValueIntoTheToUnit()
        {
            _converter.MySelectedItem = "Temperature";
            _converter.To.ValueUnitIndex = 1;
            _converter.From.DataValue = 100;

            // The third argument rounds both values to 9 decimal places before comparing, so 100
            // in the first unit must read 212 in the second.
            Assert.Equal(212, _converter.To.DataValue, 9);
        }

        [Fact]
        public void ChangingTheUnitsConvertsTheShownValue()
        {
            _converter.MySelectedItem = "Pressure";
            _converter.From.DataValue = 1;
            _converter.From.ValueUnitIndex = 2;
            // Both halves are expected to recompute after the From unit changes alone.
            Assert.Equal(6.894757293, _converter.To.DataValue, 9);

            _converter.To.ValueUnitIndex = 1;
            // Moving To from unit 0 to unit 1 scales the shown value by one hundredth: 6.894757293
            // / 100 = 0.06894757293, checked to 11 places.
            Assert.Equal(0.06894757293, _converter.To.DataValue, 11);
        }

        [Fact]
        public void SwitchingTheQuantityPutsBothOnTheFirstUnit()
        {
            // The indexes are moved off zero first, so the assertions show that choosing Mass
            // resets them.
            _converter.From.ValueUnitIndex = 6;
            _converter.To.ValueUnitIndex = 3;

            _converter.MySelectedItem = "Mass";

            Assert.Equal(0, _converter.From.ValueUnitIndex);
            Assert.Equal(0, _converter.To.ValueUnitIndex);
            Assert.Equal(new[] { "kg", "lb", "g", "ton" }, _converter.To.UnitNames);
        }
    }
}
