namespace VELRANOR.Desktop.UI.Core.Components
{
    /// <summary>
    /// A label, a value and the value's unit, bound to a <see cref="ConvertControlViewModel"/>.
    /// </summary>
    public partial class ConvertControl
    {
        public ConvertControl()
        {
            InitializeComponent();
        }
    }
}
