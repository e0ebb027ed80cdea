/*
 * Loads the help index into a WPF WebBrowser and rewrites each link clicked inside it into a file
 * URI under the Views/Help folder of the application's base directory. The constructor sets the
 * process-wide current directory, and both the relative read and the link handler depend on it.
 */
using System;
using System.Windows.Controls;
using VELRANOR.Desktop.UI.Core.Components;
using Prism.Events;
using Prism.Regions;
using VELRANOR.Desktop.Models.Core.Models;
using System.IO;
using System.Windows.Navigation;

namespace VELRANOR.Desktop.Views.Help
{
    public partial class ContentsMainView : BaseUserControl
    {
        public ContentsMainView()
        {
            InitializeComponent();

            // get the index and navigate
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // The relative path is resolved against the base directory set just above. If the file
            // is missing, ReadAllText throws out of the constructor.
            string htmlString = File.ReadAllText("Views/Help/HelpIndex.htm");
            webBrowser.NavigateToString(htmlString);
        }
        
        private void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri != null && !e.Uri.ToString().StartsWith("file://"))
            {
                string uri = e.Uri.ToString();

                if (uri.StartsWith("about:"))
                {
                    // Links in a page loaded with NavigateToString arrive with an about: prefix,
                    // and "about:" is six characters. For example, about:Units.htm becomes
                    // Units.htm.
                    uri = uri.Substring(6, uri.Length - 6);
                }
                
                if (uri.StartsWith(".."))
                {
                    // Drops a leading "..", so ../Images/a.htm becomes /Images/a.htm, keeping its
                    // leading slash before the folder prefix is added.
                    uri = uri.Substring(2, uri.Length - 2);
                }


                // Continuing the example, Units.htm becomes Views/Help/Units.htm. The absolute URI
                // is then built from the current directory.
                String pathFile = "Views/Help/" + uri;

                Directory.GetCurrentDirectory();
                // build an actual file URI

                var fileUri = new Uri(Directory.GetCurrentDirectory() + "/" + pathFile);

                // and navigate
                webBrowser.Navigate(fileUri);
            }

        }
    }
}
