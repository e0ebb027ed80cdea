// Stand-in for Prism's ViewModelLocationProvider (Prism is not served).
using System;

namespace Prism.Mvvm
{
    /// <summary>
    /// Finds and creates the view model of a view.
    /// </summary>
    public static class ViewModelLocationProvider
    {
        private static Func<Type, Type> _viewTypeToViewModelType = type => null;
        private static Func<Type, object> _viewModelFactory = Activator.CreateInstance;

        /// <summary>
        /// Sets the rule that names a view's view model type.
        /// </summary>
        public static void SetDefaultViewTypeToViewModelTypeResolver(Func<Type, Type> resolver)
        {
            _viewTypeToViewModelType = resolver;
        }

        /// <summary>
        /// Sets the factory that creates view models.
        /// </summary>
        public static void SetDefaultViewModelFactory(Func<Type, object> factory)
        {
            _viewModelFactory = factory;
        }

        /// <summary>
        /// Creates the view model of the view type, or returns null when it has none.
        /// </summary>
        public static object CreateViewModel(Type viewType)
        {
            var viewModelType = _viewTypeToViewModelType(viewType);
            return viewModelType == null ? null : _viewModelFactory(viewModelType);
        }
    }
}
