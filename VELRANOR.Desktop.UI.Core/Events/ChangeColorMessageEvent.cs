using System.Windows.Media;
using Prism.Events;

namespace VELRANOR.Desktop.UI.Core.Events
{
    /// <summary>
    /// The new colour of messages.
    /// </summary>
    public class ChangeColorMessageEvent : PubSubEvent<Color>
    {
    }
}
