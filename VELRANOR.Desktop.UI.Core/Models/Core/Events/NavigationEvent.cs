using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// The name of a view to open in an MVI window.
    /// </summary>
    public class NavigationEvent : PubSubEvent<string>
    {
    }
}
