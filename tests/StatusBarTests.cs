/*
 * Publishes the Preferences events on a shared EventAggregator and checks that both
 * StatusBarViewModel's texts and the SystemSettings built on the same aggregator follow them.
 */
using Prism.Events;
using VELRANOR.Desktop.Models.Core.Events;
using VELRANOR.Desktop.Models.Core.Models;
using VELRANOR.Desktop.Views;
using Xunit;

namespace VELRANOR.Desktop.Tests
{
    /// <summary>
    /// The Preferences events, as the main window's commands publish them, reach the status bar and
    /// the shared SystemSettings.
    /// </summary>
    public class StatusBarTests
    {
        private readonly EventAggregator _aggregator = new EventAggregator();
        /// <summary>
        /// The same aggregator is handed to the settings and the status bar, so one Publish reaches
        /// both.
        /// </summary>
        private readonly SystemSettings _settings;
        private readonly StatusBarViewModel _statusBar;

        public StatusBarTests()
        {
            _settings = new SystemSettings(_aggregator);
            _statusBar = new StatusBarViewModel(_aggregator, _settings);
        }

        [Fact]
        public void EachChoiceChangesTheStatusTextAndTheSettings()
        {
            // These are the texts before any event, which the later assertions must differ from.
            Assert.Equal("Default Units = FPS", _statusBar.DefaultUnitsText);
            Assert.Equal("Input Mode = Mole %", _statusBar.InputModeText);
            Assert.Equal("Ask Before Data Pass", _statusBar.DataPassText);

            // UnitsUpdatedEvent false switches the status text from FPS to SI and sets Units
            // false.
            _aggregator.GetEvent<UnitsUpdatedEvent>().Publish(false);
            _aggregator.GetEvent<MoleUpdatedEvent>().Publish(false);
            _aggregator.GetEvent<InputModeTextUpdatedEvent>().Publish(false);
            // Pass-data mode 1 gives "Do Not Ask and Do Not Pass Data" and is stored in
            // PassDataMode.
            _aggregator.GetEvent<PassDataModeUpdatedEvent>().Publish(1);

            Assert.Equal("Default Units = SI", _statusBar.DefaultUnitsText);
            Assert.Equal("Input Mode = Moles", _statusBar.InputModeText);
            Assert.Equal("Do Not Ask and Do Not Pass Data", _statusBar.DataPassText);
            Assert.False(_settings.Units);
            Assert.False(_settings.MoleInputMode);
            Assert.Equal(1, _settings.PassDataMode);
        }

        [Fact]
        public void AutoConvertTogglesFromTheSharedSettings()
        {
            // ChangeAutoConvertCommand publishes the opposite of the current setting.
            _aggregator.GetEvent<AutoConvertUpdatedEvent>().Publish(!_settings.AutoConvert);
            // Publishing the negation of the stored setting turns the text Off on the first call,
            // so AutoConvert starts true and the settings take the published value; the second
            // call turns it back On.
            Assert.Equal("Auto Convert is Off", _statusBar.AutoConvertText);

            _aggregator.GetEvent<AutoConvertUpdatedEvent>().Publish(!_settings.AutoConvert);
            Assert.Equal("Auto Convert is On", _statusBar.AutoConvertText);
        }

        [Fact]
        public void AnUnknownPassDataModeKeepsTheText()
        {
            // Mode 0 sets a known text first, so the next assertion can show that mode 5 leaves it
            // in place.
            _aggregator.GetEvent<PassDataModeUpdatedEvent>().Publish(0);
            _aggregator.GetEvent<PassDataModeUpdatedEvent>().Publish(5);

            Assert.Equal("Do Not Ask and Pass Data", _statusBar.DataPassText);
        }
    }
}
