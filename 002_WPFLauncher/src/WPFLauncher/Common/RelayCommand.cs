/*
 * Wraps a delegate as an ICommand that can always execute, and WPF re-queries it whenever
 * CommandManager suggests.
 */
using System;
using System.Windows.Input;

namespace WPFLauncher.Common
{
    public class RelayCommand : ICommand
    {
        private readonly Action<object> m_execute;

        public RelayCommand(Action<object> execute)
        {
            m_execute = execute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // If the constructor was given a null delegate, this throws when the command runs.
            m_execute(parameter);
        }
    }
}
