using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// The default units: true for FPS, false for SI.
    /// </summary>
    public class UnitsUpdatedEvent : PubSubEvent<bool>
    {
    }
}
