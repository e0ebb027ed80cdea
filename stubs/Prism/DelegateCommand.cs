// Stand-in for Prism's DelegateCommand (Prism is not served).
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    /// <summary>
    /// A command that runs an action and can always execute.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;

        /// <summary>
        /// Creates the command for the action.
        /// </summary>
        public DelegateCommand(Action executeMethod)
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
        /// Runs the action.
        /// </summary>
        public void Execute(object parameter)
        {
            _executeMethod();
        }
    }
}
