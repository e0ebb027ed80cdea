/*
 * Finds the active MVI window's view through the controller and treats it as printable only when
 * its DataContext is a BaseViewModel whose CanPrintData returns true. Print and Export each
 * recheck this when run, since the active window may change after the dialog opens. When nothing
 * is printable they set Message instead of opening a dialog. Message goes through SetProperty, so
 * bound text updates whenever it changes.
 */
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using Prism.Commands;
using Prism.Mvvm;
using VELRANOR.Desktop.UI.Core.Components;
using VELRANOR.Desktop.UI.Core.MultiViewInterface;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Prints or exports the view of the active MVI window when its view model allows printing.
    /// </summary>
    public class PrintAndExportDialogViewModel : BindableBase
    {
        private const string NothingToPrint = "There is nothing to print or export.";
        private readonly MviController _mviController;
        private string _message;

        public PrintAndExportDialogViewModel(MviController mviController)
        {
            _mviController = mviController;
            PrintCommand = new DelegateCommand(Print);
            ExportCommand = new DelegateCommand(Export);
            // The opening message is chosen once, from whichever window is active when the dialog
            // is created.
            Message = GetPrintableView() == null ? NothingToPrint : "Print the active window, or export it as a PNG file.";
        }

        public DelegateCommand PrintCommand { get; private set; }

        public DelegateCommand ExportCommand { get; private set; }

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        /// <summary>
        /// The active window's view, or null when there is none or its view model cannot print.
        /// </summary>
        private ContentControl GetPrintableView()
        {
            var view = _mviController.GetActiveWindowView();
            // A null view and a view model of another type both give null.
            return view?.DataContext is BaseViewModel viewModel && viewModel.CanPrintData() ? view : null;
        }

        private void Print()
        {
            var view = GetPrintableView();
            if (view == null)
            {
                Message = NothingToPrint;
                return;
            }
            var dlg = new PrintDialog();
            if (dlg.ShowDialog() == true)
            {
                dlg.PrintVisual(view, "VELRANOR");
            }
        }

        private void Export()
        {
            var view = GetPrintableView();
            if (view == null)
            {
                Message = NothingToPrint;
                return;
            }
            var dlg = new SaveFileDialog { Filter = "PNG files (*.png)|*.png", Title = "Export" };
            if (dlg.ShowDialog() == true)
            {
                // The bitmap takes the view's rendered size at 96 DPI, one pixel per
                // device-independent unit; an ActualWidth of 640.7 truncates to 640 pixels.
                var bitmap = new RenderTargetBitmap((int)view.ActualWidth, (int)view.ActualHeight, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
                bitmap.Render(view);
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(bitmap));
                // File.Create overwrites an existing file, and the using block closes the stream
                // even if Save throws.
                using (var stream = File.Create(dlg.FileName))
                {
                    encoder.Save(stream);
                }
                Message = "Exported to " + dlg.FileName;
            }
        }
    }
}
