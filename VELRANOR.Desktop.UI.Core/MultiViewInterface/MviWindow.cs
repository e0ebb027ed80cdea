using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using VELRANOR.Desktop.UI.Core.Properties;

namespace VELRANOR.Desktop.UI.Core.MultiViewInterface
{
    /// <summary>
    /// An inner window on the MVI canvas: a title bar that moves the window when dragged, a close
    /// button, and the view as content. A click anywhere in it activates it.
    /// </summary>
    public class MviWindow : UserControl
    {
        private Point _dragStart;

        public MviWindow(string viewId, string title, FrameworkElement view)
        {
            ViewId = viewId;
            View = view;
            Background = new SolidColorBrush(Settings.Default.BackgroundColor);
            BorderBrush = SystemColors.ActiveBorderBrush;
            BorderThickness = new Thickness(1);
            ClipToBounds = true;

            var closeButton = new Button { Content = "X", Width = 22 };
            closeButton.Click += (s, e) => Close();
            DockPanel.SetDock(closeButton, Dock.Right);
            var titleBar = new DockPanel
            {
                Background = SystemColors.ActiveCaptionBrush,
                Children = { closeButton, new TextBlock { Text = title, Margin = new Thickness(4, 2, 4, 2) } }
            };
            titleBar.MouseLeftButtonDown += TitleBar_MouseLeftButtonDown;
            titleBar.MouseMove += TitleBar_MouseMove;
            titleBar.MouseLeftButtonUp += (s, e) => titleBar.ReleaseMouseCapture();
            DockPanel.SetDock(titleBar, Dock.Top);
            Content = new DockPanel { Children = { titleBar, view } };
            PreviewMouseDown += (s, e) => Activated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when the window is clicked.
        /// </summary>
        public event EventHandler Activated;

        /// <summary>
        /// Raised when the window is closed.
        /// </summary>
        public event EventHandler Closed;

        /// <summary>
        /// The name of the view the window shows.
        /// </summary>
        public string ViewId { get; }

        /// <summary>
        /// The view the window shows.
        /// </summary>
        public FrameworkElement View { get; }

        /// <summary>
        /// Closes the window.
        /// </summary>
        public void Close()
        {
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void TitleBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragStart = e.GetPosition((IInputElement)Parent);
            ((UIElement)sender).CaptureMouse();
        }

        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (((UIElement)sender).IsMouseCaptured)
            {
                var position = e.GetPosition((IInputElement)Parent);
                Canvas.SetLeft(this, Canvas.GetLeft(this) + position.X - _dragStart.X);
                Canvas.SetTop(this, Canvas.GetTop(this) + position.Y - _dragStart.Y);
                _dragStart = position;
            }
        }
    }
}
