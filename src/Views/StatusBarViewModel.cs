/*
 * Holds the status bar texts for units, auto convert, data pass mode, input mode and the clock.
 * The constructor sets each text from the SystemSettings passed in by calling the same handlers
 * that it then subscribes to four aggregator events, so start-up values and later changes take one
 * path. WatchText is not set here.
 */
using VELRANOR.Desktop.Models.Core.Events;
using VELRANOR.Desktop.Models.Core.Models;
using Prism.Events;
using Prism.Mvvm;

namespace VELRANOR.Desktop.Views
{
    public class StatusBarViewModel : BindableBase
    {
        private IEventAggregator _ea;
        private string _watchText;
        /// <summary>
        /// These initial strings are overwritten in the constructor, except _dataPassText when
        /// PassDataMode is not -1, 0 or 1.
        /// </summary>
        private string _defaultUnitsText = "Default Units: FPS";
        private string _autoConvertText = "Auto Convert is On";
        private string _dataPassText = "Ask before Data Pass";
        private string _inputModeText = "Input Mode = Mole %";

        public StatusBarViewModel(IEventAggregator ea, 
            SystemSettings systemSettings)
        {
            _ea = ea;
            // Handlers run before subscribing, so the texts reflect the settings even if no event
            // is ever published.
            OnAutoConvertChanged(systemSettings.AutoConvert);
            OnUnitsChanged(systemSettings.Units);
            MoleUpdatedAction(systemSettings.MoleInputMode);
            OnDataPassModeUpdated(systemSettings.PassDataMode);

            _ea.GetEvent<InputModeTextUpdatedEvent>().Subscribe(MoleUpdatedAction);
            _ea.GetEvent<PassDataModeUpdatedEvent>().Subscribe(OnDataPassModeUpdated);
            _ea.GetEvent<UnitsUpdatedEvent>().Subscribe(OnUnitsChanged); 
            _ea.GetEvent<AutoConvertUpdatedEvent>().Subscribe(OnAutoConvertChanged);
        }

        private void OnAutoConvertChanged(bool obj)
        {
            AutoConvertText = obj ? "Auto Convert is On" : "Auto Convert is Off";
        }

        /// <summary>
        /// true gives FPS and false gives SI.
        /// </summary>
        private void OnUnitsChanged(bool value)
        {
            DefaultUnitsText = value ? "Default Units = FPS" : "Default Units = SI";
        }

        /// <summary>
        /// Only -1, 0 and 1 change the text. For example, 2 hits the default branch and keeps the
        /// previous text, which at start-up is the field's initial "Ask before Data Pass".
        /// </summary>
        private void OnDataPassModeUpdated(int value)
        {
            switch (value)
            {
                case -1:
                    DataPassText = "Ask Before Data Pass";
                    break;
                case 0:
                    DataPassText = "Do Not Ask and Pass Data";
                    break;
                case 1:
                    DataPassText = "Do Not Ask and Do Not Pass Data";
                    break;
                default:
                    break;
            }
        }

        public string DefaultUnitsText
        {
            get { return _defaultUnitsText; }
            set { SetProperty(ref _defaultUnitsText, value); }
        }

        public string AutoConvertText
        {
            get { return _autoConvertText; }
            set { SetProperty(ref _autoConvertText, value); }
        }

        public string DataPassText
        {
            get { return _dataPassText; }
            set { SetProperty(ref _dataPassText, value); }
        }

        public string WatchText
        {
            get { return _watchText; }
            set { SetProperty(ref _watchText, value); }
        }

        public string InputModeText
        {
            get { return _inputModeText; }
            set { SetProperty(ref _inputModeText, value); }
        }

        private void MoleUpdatedAction(bool isMolePercentageMode)
        {
            InputModeText = isMolePercentageMode ? "Input Mode = Mole %" : "Input Mode = Moles";
        }
    }

    /// <summary>
    /// Carries a bool that MoleUpdatedAction reads as true for mole percent input and false for
    /// moles.
    /// </summary>
    public class InputModeTextUpdatedEvent : PubSubEvent<bool>
    {
        public InputModeTextUpdatedEvent()
        {
        }
    }
}
