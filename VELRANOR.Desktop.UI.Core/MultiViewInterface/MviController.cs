using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VELRANOR.Desktop.UI.Core.Components;

namespace VELRANOR.Desktop.UI.Core.MultiViewInterface
{
    /// <summary>
    /// The canvas of the MVI windows: opens views by name in windows, activates, lays out and
    /// closes them.
    /// </summary>
    public class MviController : Canvas
    {
        public static readonly RoutedUICommand CloseAll = new RoutedUICommand("Close All", nameof(CloseAll), typeof(MviController));
        public static readonly RoutedUICommand Cascade = new RoutedUICommand("Cascade", nameof(Cascade), typeof(MviController));
        public static readonly RoutedUICommand TileVertical = new RoutedUICommand("Tile Vertically", nameof(TileVertical), typeof(MviController));
        public static readonly RoutedUICommand TileHorizontal = new RoutedUICommand("Tile Horizontally", nameof(TileHorizontal), typeof(MviController));
        public static readonly RoutedUICommand NavigateView = new RoutedUICommand("Navigate View", nameof(NavigateView), typeof(MviController));

        private const double CascadeOffset = 25;
        private MviWindow _activeWindow;
        private int _topZIndex;

        /// <summary>
        /// The windows opened by view name, one for each name.
        /// </summary>
        public ObservableCollection<MviWindow> RegisteredWindows { get; } = new ObservableCollection<MviWindow>();

        /// <summary>
        /// Every open window, separate ones included.
        /// </summary>
        public ObservableCollection<MviWindow> Windows { get; } = new ObservableCollection<MviWindow>();

        /// <summary>
        /// Creates a view from its name, or returns null when there is no such view.
        /// </summary>
        public Func<string, object> ViewFactory { get; set; }

        /// <summary>
        /// Activates the window of the view name, or opens the view in a new window titled by its
        /// view model's Caption.
        /// </summary>
        public void CreateOrActivateWindow(string viewId)
        {
            var window = RegisteredWindows.FirstOrDefault(w => w.ViewId == viewId);
            if (window == null)
            {
                window = AddWindow(viewId, null);
                if (window == null)
                {
                    return;
                }
                RegisteredWindows.Add(window);
            }
            Activate(window);
        }

        /// <summary>
        /// Opens the view in a new window with the given title, whether or not it is open already.
        /// </summary>
        public void CreateSeparateWindow(string viewId, string title)
        {
            var window = AddWindow(viewId, title);
            if (window != null)
            {
                Activate(window);
            }
        }

        /// <summary>
        /// Closes the windows opened by view name.
        /// </summary>
        public void CloseAllWindows()
        {
            foreach (var window in RegisteredWindows.ToList())
            {
                window.Close();
            }
        }

        /// <summary>
        /// Lays the windows over each other, each one offset from the one before.
        /// </summary>
        public void CascadeWindows()
        {
            for (var i = 0; i < Windows.Count; i++)
            {
                Place(Windows[i], i * CascadeOffset, i * CascadeOffset, ActualWidth * 2 / 3, ActualHeight * 2 / 3);
            }
        }

        /// <summary>
        /// Lays the windows one above the other, each as wide as the canvas.
        /// </summary>
        public void TileHorizontallyWindows()
        {
            var height = ActualHeight / Windows.Count;
            for (var i = 0; i < Windows.Count; i++)
            {
                Place(Windows[i], 0, i * height, ActualWidth, height);
            }
        }

        /// <summary>
        /// Lays the windows side by side, each as high as the canvas.
        /// </summary>
        public void TileVerticallyWindows()
        {
            var width = ActualWidth / Windows.Count;
            for (var i = 0; i < Windows.Count; i++)
            {
                Place(Windows[i], i * width, 0, width, ActualHeight);
            }
        }

        /// <summary>
        /// Gives the canvas and every window the colour as background.
        /// </summary>
        public void ChangeBackground(Color color)
        {
            Background = new SolidColorBrush(color);
            foreach (var window in Windows)
            {
                window.Background = new SolidColorBrush(color);
            }
        }

        /// <summary>
        /// The view of the window activated last, or null when it is closed or none was opened.
        /// </summary>
        public ContentControl GetActiveWindowView()
        {
            return _activeWindow?.View as ContentControl;
        }

        private MviWindow AddWindow(string viewId, string title)
        {
            if (!(ViewFactory?.Invoke(viewId) is FrameworkElement view))
            {
                return null;
            }
            var window = new MviWindow(viewId, title ?? (view.DataContext as BaseViewModel)?.Caption, view);
            window.Activated += (s, e) => Activate(window);
            window.Closed += (s, e) =>
            {
                Children.Remove(window);
                Windows.Remove(window);
                RegisteredWindows.Remove(window);
                if (_activeWindow == window)
                {
                    _activeWindow = null;
                }
            };
            var offset = Windows.Count * CascadeOffset;
            Place(window, offset, offset, ActualWidth * 2 / 3, ActualHeight * 2 / 3);
            Children.Add(window);
            Windows.Add(window);
            return window;
        }

        private void Activate(MviWindow window)
        {
            _activeWindow = window;
            SetZIndex(window, ++_topZIndex);
        }

        private static void Place(MviWindow window, double left, double top, double width, double height)
        {
            SetLeft(window, left);
            SetTop(window, top);
            window.Width = width;
            window.Height = height;
        }
    }
}
