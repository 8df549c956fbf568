using System;
using System.Windows.Input;

namespace Projektmanagement.ViewModels
{
    /// <summary>
    /// Command around an Action, so the view models can bind their buttons to methods without
    /// parameters. It can always run; a button is disabled through its own binding instead.
    /// </summary>
    public class clsRelayCommand : ICommand
    {
        private readonly Action execute;

        public clsRelayCommand(Action execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }
}
