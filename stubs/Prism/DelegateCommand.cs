// Stand-in for Prism's DelegateCommand (Prism is not served).
using System;

namespace Prism.Commands
{
    /// <summary>
    /// A command that runs an action, ignoring its parameter, and can always execute.
    /// </summary>
    public class DelegateCommand : DelegateCommand<object>
    {
        /// <summary>
        /// Creates the command for the action.
        /// </summary>
        public DelegateCommand(Action executeMethod)
            : base(parameter => executeMethod())
        {
        }
    }
}
