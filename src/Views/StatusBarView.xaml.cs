/*
 * Starts a one-second DispatcherTimer on this view's dispatcher that writes the current time,
 * formatted with the current culture's short time pattern, into the view model's WatchText.
 */
using System;
using System.Windows.Controls;
using System.Windows.Threading;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    ///     Interaction logic for StatusBarView.xaml
    /// </summary>
    public partial class StatusBarView
    {
        public StatusBarView()
        {
            InitializeComponent();
            // This constructor overload starts the timer at once, so the first tick comes about a
            // second after construction.
            var dispatcherTimer = new DispatcherTimer(
                new TimeSpan(0, 0, 1),
                DispatcherPriority.Normal,
                (a, b) =>
                {
                    var viewModel = (StatusBarViewModel)DataContext;
                    viewModel.WatchText = DateTime.Now.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern);
                },
                Dispatcher
            );
        }
    }
}
