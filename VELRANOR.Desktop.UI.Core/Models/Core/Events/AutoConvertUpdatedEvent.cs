using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// Whether answers are converted when their units change.
    /// </summary>
    public class AutoConvertUpdatedEvent : PubSubEvent<bool>
    {
    }
}
