/*
 * Drives a two-field unit converter. Choosing a quantity from MyItems sets both the From and To
 * controls to that conversion type, relabels them, resets both to unit index 0 and shows a hint
 * text. When From raises DataValueChanged, OnFromUpdated asks VelranorUNI to convert From's value
 * from From's unit index to To's, and writes the result into the read-only To. Both controls come
 * from one factory and share the conversion type chosen here.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using VELRANOR.Desktop.UI.Core.Components;
using VELRANOR.Desktop.Wrappers.Adapters;
using Prism.Mvvm;

namespace VELRANOR.Desktop.Views
{
    public class ToolsConverterViewModel : BindableBase
    {
        private readonly VelranorUNI _velranorUNI;
        private string _mySelectedItem;
        private string _convertHint;

        public ToolsConverterViewModel(VelranorUNI velranorUNI, ConvertControlViewModelFactory convertFactory)
        {
            _velranorUNI = velranorUNI;

            // These strings must match the case labels in OnConversionTypeChanged exactly; an item
            // without a case still relabels the controls but keeps the previous conversion type
            // and hint.
            MyItems = new ObservableCollection<string>
            {
                "Length",
                "Area",
                "Volume",
                "Mass",
                "Density",
                "Pressure",
                "Temperature",
                "Gas Flow Rate",
                "Liquid Flow Rate",
                "Mass flow rate",
                "Head load / Power",
                "Time",
                "Enthalpy"
            };

            // Both controls start with the label "Convert Length From"; OnConversionTypeChanged
            // replaces the labels once MySelectedItem is set at the end of the constructor.
            From = convertFactory.Build("Convert Length From", (int)ConvertComponentType.Length);
            From.IsConvert = false;
            // Only From's value changes trigger a conversion; To is only written to.
            From.DataValueChanged += OnFromUpdated;

            To = convertFactory.Build("Convert Length From", (int)ConvertComponentType.Length);
            To.IsConvert = true;
            To.IsReadOnly = true;

            // This must come after From and To exist, because the change callback writes to both;
            // it gives them their labels, type and hint before the window shows them.
            MySelectedItem = MyItems[0];
        }

        public ConvertControlViewModel From { get; set; }

        public ConvertControlViewModel To { get; set; }

        public ObservableCollection<string> MyItems { get; set; }

        public string MySelectedItem
        {
            get { return _mySelectedItem; }
            set
            {
                // SetProperty calls OnConversionTypeChanged only when the value differs, so
                // selecting the current item again does nothing.
                SetProperty(ref _mySelectedItem, value, OnConversionTypeChanged);
            }
        }

        public string ConvertHint
        {
            get { return _convertHint; }
            set { SetProperty(ref _convertHint, value); }
        }

        /// <summary>
        /// For example, selecting "Pressure" sets the labels to "Convert Pressure From" and
        /// "Convert Pressure To", puts both controls on the Pressure type and shows the bar, psi
        /// and kPa hint.
        /// </summary>
        private void OnConversionTypeChanged()
        {
            From.LabelText = "Convert " + MySelectedItem + " From";
            To.LabelText = "Convert " + MySelectedItem + " To";
            switch (MySelectedItem)
            {
                case "Length":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Length;
                    ConvertHint = "Length\r\n  1 m = 3.281 ft = 39.37 in = 100 cm = 1000 mm\r\n  1 ft = 0.305 m = 12 in = 30.5 cm = 305 mm\r\n  1 mile = 1.609 km";
                    break;
                case "Area":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Area;
                    ConvertHint = "Area\r\n  1 m2 = 10 000 cm2 = 10.76 ft2 = 1549 in.2\r\n  1 hectare = 10 000 m2 = 2.47 acres\r\n  1 sq mile = 2.59 km2 = 259 hectares";
                    break;
                case "Volume":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Volume;
                    ConvertHint = "Volume\r\n  1 m3 = 1 000 L = 35.31 ft3 = 6.29 bbl\r\n  1 L = 1000 cm3 = 61 in.3\r\n  1 bbl (API) = 0.159 m3 = 159 L = 5.61 ft3";
                    break;
                case "Mass":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Mass;
                    ConvertHint = "Mass\r\n  1 kg = 2.205 lb = 1000 g\r\n  1 lb = 453 g\r\n  1 ton (metric) = 1000 kg = 2205 lbm";
                    break;
                case "Density":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Density;
                    ConvertHint = "Density\r\n  1000 kg/m3 = 1 g/cm3 = 62.4 lb/ft3";
                    break;
                case "Pressure":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Pressure;
                    ConvertHint = "Pressure\r\n  1 bar = 14.5 psi = 0.987 atm = 1.02 kg/cm2\r\n  1 psi = 6.89 kPa";
                    break;
                case "Temperature":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Temperature;
                    ConvertHint = "Temperature\r\n  F = 1.8 * (C) + 32\r\n  R = F + 459.67\r\n  K = C + 273.15";
                    break;
                // The gas flow, liquid flow, mass flow, head load, time and enthalpy cases all
                // share the same standard-conditions hint text.
                case "Gas Flow Rate":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.AtStdGasFlow;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
                case "Liquid Flow Rate":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.LiquidFlow;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
                case "Mass flow rate":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.MassFlow;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
                case "Head load / Power":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.UserBasedConvert;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
                case "Time":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Time;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
                case "Enthalpy":
                    From.ConversionType = To.ConversionType = (int)ConvertComponentType.Enthalpy;
                    ConvertHint = "Standard Conditions:\r\n  15 C and 101.325 kPa for SI Unit\r\n  60 F and 14.7 psi for FPS Unit";
                    break;
            }

            // Both controls end on unit index 0 for the new type; writing 1 first makes the final
            // write of 0 differ from the previous value even when the index was already 0.
            From.ValueUnitIndex = To.ValueUnitIndex = 1;
            From.ValueUnitIndex = To.ValueUnitIndex = 0;
        }

        private void From_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DataValue" || e.PropertyName == "ValueUnitIndex")
            {
                OnFromUpdated();
            }
        }

        /// <summary>
        /// Reads the conversion type from From only, which matches To because both are set
        /// together; each call replaces To's value with the converted result.
        /// </summary>
        private void OnFromUpdated()
        {
            To.DataValue = _velranorUNI.Convert(From.ConversionType,
                From.ValueUnitIndex,
                To.ValueUnitIndex,
                From.DataValue);
        }
    }
}
