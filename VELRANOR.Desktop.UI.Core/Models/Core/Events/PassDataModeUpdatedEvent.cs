using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// The data passing mode: -1 asks, 0 passes, 1 neither asks nor passes.
    /// </summary>
    public class PassDataModeUpdatedEvent : PubSubEvent<int>
    {
    }
}
