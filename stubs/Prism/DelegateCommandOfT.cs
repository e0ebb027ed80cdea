// Stand-in for Prism's DelegateCommand<T> (Prism is not served).
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// A command that runs an action with its typed parameter and can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;

        /// <summary>
        /// Creates the command for the action.
        /// </summary>
        public DelegateCommand(Action<T> executeMethod)
        {
            _executeMethod = executeMethod;
        }

        /// <summary>
        /// Never raised: the command can always execute.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always true.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Runs the action with the parameter, or with the default of <typeparamref name="T"/> when
        /// it is null.
        /// </summary>
        public void Execute(object parameter)
        {
            _executeMethod(parameter == null ? default : (T)parameter);
        }
    }
}
