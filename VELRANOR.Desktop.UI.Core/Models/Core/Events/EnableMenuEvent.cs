using Prism.Events;

namespace VELRANOR.Desktop.Models.Core.Events
{
    /// <summary>
    /// The name of a menu entry to enable.
    /// </summary>
    public class EnableMenuEvent : PubSubEvent<string>
    {
    }
}
