using System.Windows.Media;
using Prism.Events;

namespace VELRANOR.Desktop.UI.Core.Events
{
    /// <summary>
    /// The new background colour of the main window and the MVI windows.
    /// </summary>
    public class BackgroundChangedEvent : PubSubEvent<Color>
    {
    }
}
