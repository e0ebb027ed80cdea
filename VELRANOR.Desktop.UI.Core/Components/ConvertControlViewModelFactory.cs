using VELRANOR.Desktop.Wrappers.Adapters;

namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// Builds the view models of convert controls.
    /// </summary>
    public class ConvertControlViewModelFactory
    {
        private readonly VelranorUNI _velranorUNI;

        public ConvertControlViewModelFactory(VelranorUNI velranorUNI)
        {
            _velranorUNI = velranorUNI;
        }

        /// <summary>
        /// A convert control view model with the label and conversion type, on its first unit.
        /// </summary>
        public ConvertControlViewModel Build(string label, int conversionType)
        {
            return new ConvertControlViewModel(_velranorUNI) { LabelText = label, ConversionType = conversionType };
        }
    }
}
