/*
 * Shows the tutorials page in a WPF WebBrowser and maps links clicked inside it to files in the
 * Views/Help folder. It works the same way as the help contents view but starts from
 * Tutorials.htm. The current directory set in the constructor is what the link handler later
 * builds file URIs from.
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
    public partial class TutorialsMainView : BaseUserControl
    {
        public TutorialsMainView()
        {
            InitializeComponent();

            // get the index and navigate
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            // Relies on the current directory having just been set to the base directory. A
            // missing file throws from the constructor.
            string htmlString = File.ReadAllText("Views/Help/Tutorials.htm");
            webBrowser.NavigateToString(htmlString);
        }

        private void WebBrowser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri != null && !e.Uri.ToString().StartsWith("file://"))
            {
                string uri = e.Uri.ToString();

                if (uri.StartsWith("about:"))
                {
                    // Removes the six-character about: prefix that links in string-loaded content
                    // carry.
                    uri = uri.Substring(6, uri.Length - 6);
                }
                
                if (uri.StartsWith(".."))
                {
                    // A leading ".." is cut, so ../x.htm becomes /x.htm ahead of the folder
                    // prefix.
                    uri = uri.Substring(2, uri.Length - 2);
                }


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
