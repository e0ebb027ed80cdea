using Prism.Events;
using VELRANOR.Desktop.Models.Core.Events;

namespace VELRANOR.Desktop.Models.Core.Models
{
    /// <summary>
    /// The Preferences choices, kept up to date from their events. One instance is shared by the
    /// whole program.
    /// </summary>
    public class SystemSettings
    {
        public SystemSettings(IEventAggregator eventAggregator)
        {
            eventAggregator.GetEvent<UnitsUpdatedEvent>().Subscribe(value => Units = value);
            eventAggregator.GetEvent<AutoConvertUpdatedEvent>().Subscribe(value => AutoConvert = value);
            eventAggregator.GetEvent<MoleUpdatedEvent>().Subscribe(value => MoleInputMode = value);
            eventAggregator.GetEvent<PassDataModeUpdatedEvent>().Subscribe(value => PassDataMode = value);
        }

        /// <summary>
        /// true for FPS, false for SI.
        /// </summary>
        public bool Units { get; private set; } = true;

        /// <summary>
        /// Whether answers are converted when their units change.
        /// </summary>
        public bool AutoConvert { get; private set; } = true;

        /// <summary>
        /// true for mole % input, false for moles.
        /// </summary>
        public bool MoleInputMode { get; private set; } = true;

        /// <summary>
        /// -1 asks before passing data, 0 passes without asking, 1 neither asks nor passes.
        /// </summary>
        public int PassDataMode { get; private set; } = -1;
    }
}
