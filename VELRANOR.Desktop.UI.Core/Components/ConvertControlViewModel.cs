using System;
using Prism.Mvvm;
using VELRANOR.Desktop.Wrappers.Adapters;

namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// A labelled value in one of the units of its conversion type. With IsConvert, a change of
    /// unit converts the value into the new unit.
    /// </summary>
    public class ConvertControlViewModel : BindableBase
    {
        private readonly VelranorUNI _velranorUNI;
        private string _labelText;
        private int _conversionType = -1;
        private string[] _unitNames;
        private int _valueUnitIndex;
        private double _dataValue;
        private bool _isReadOnly;

        public ConvertControlViewModel(VelranorUNI velranorUNI)
        {
            _velranorUNI = velranorUNI;
        }

        /// <summary>
        /// Raised when DataValue or ValueUnitIndex changes.
        /// </summary>
        public event Action DataValueChanged;

        public string LabelText
        {
            get { return _labelText; }
            set { SetProperty(ref _labelText, value); }
        }

        /// <summary>
        /// A <see cref="ConvertComponentType"/> value; setting it loads the unit names and puts the
        /// value's unit back to the first.
        /// </summary>
        public int ConversionType
        {
            get { return _conversionType; }
            set
            {
                SetProperty(ref _conversionType, value, () =>
                {
                    _valueUnitIndex = 0;
                    UnitNames = _velranorUNI.GetUnitNames(value);
                });
            }
        }

        /// <summary>
        /// The units of the conversion type.
        /// </summary>
        public string[] UnitNames
        {
            get { return _unitNames; }
            private set { SetProperty(ref _unitNames, value); }
        }

        /// <summary>
        /// The index of the value's unit in UnitNames. The -1 that the unit list sends while its
        /// units are replaced is not a unit, and is ignored.
        /// </summary>
        public int ValueUnitIndex
        {
            get { return _valueUnitIndex; }
            set
            {
                var oldIndex = _valueUnitIndex;
                if (value >= 0 && SetProperty(ref _valueUnitIndex, value))
                {
                    if (IsConvert)
                    {
                        DataValue = _velranorUNI.Convert(ConversionType, oldIndex, value, DataValue);
                    }
                    DataValueChanged?.Invoke();
                }
            }
        }

        public double DataValue
        {
            get { return _dataValue; }
            set
            {
                if (SetProperty(ref _dataValue, value))
                {
                    DataValueChanged?.Invoke();
                }
            }
        }

        /// <summary>
        /// Whether a change of unit converts DataValue.
        /// </summary>
        public bool IsConvert { get; set; }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }
    }
}
