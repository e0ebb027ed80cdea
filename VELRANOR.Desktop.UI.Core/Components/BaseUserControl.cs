using System.Windows.Controls;

namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// Base of the views shown in MVI windows.
    /// </summary>
    public class BaseUserControl : UserControl
    {
    }
}
