using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// The input mode: true for mole %, false for moles.
    /// </summary>
    public class MoleUpdatedEvent : PubSubEvent<bool>
    {
    }
}
