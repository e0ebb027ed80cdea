// Stand-in for the Xceed toolkit's XAML namespace (the toolkit is not served).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
