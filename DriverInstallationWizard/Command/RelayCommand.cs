using System;
using System.Windows.Input;

namespace DriverInstallationWizard.Command
{
    /// <summary>
    /// A command that runs the given action; it can always run.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action _execute;

        public RelayCommand(Action execute)
        {
            _execute = execute;
        }

        /// <summary>
        /// Never raised, since the command can always run.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }
    }
}
