// Stand-in for Prism's ViewModelLocator (Prism is not served).
using System.ComponentModel;
using System.Windows;

namespace Prism.Mvvm
{
    /// <summary>
    /// The AutoWireViewModel attached property: sets a view's DataContext to its view model.
    /// </summary>
    public static class ViewModelLocator
    {
        /// <summary>
        /// When set to true, the view's view model is created and set as its DataContext at once.
        /// </summary>
        public static readonly DependencyProperty AutoWireViewModelProperty =
            DependencyProperty.RegisterAttached("AutoWireViewModel", typeof(bool), typeof(ViewModelLocator),
                new PropertyMetadata(false, AutoWireViewModelChanged));

        /// <summary>
        /// Gets the AutoWireViewModel value.
        /// </summary>
        public static bool GetAutoWireViewModel(DependencyObject obj)
        {
            return (bool)obj.GetValue(AutoWireViewModelProperty);
        }

        /// <summary>
        /// Sets the AutoWireViewModel value.
        /// </summary>
        public static void SetAutoWireViewModel(DependencyObject obj, bool value)
        {
            obj.SetValue(AutoWireViewModelProperty, value);
        }

        private static void AutoWireViewModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue && !DesignerProperties.GetIsInDesignMode(d) && d is FrameworkElement view)
            {
                var viewModel = ViewModelLocationProvider.CreateViewModel(view.GetType());
                if (viewModel != null)
                {
                    view.DataContext = viewModel;
                }
            }
        }
    }
}
