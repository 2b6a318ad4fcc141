/*
 * Minimal ICommand that runs the stored action on each Execute and ignores the parameter;
 * CanExecute always returns true and the class itself never raises CanExecuteChanged.
 */
using System;
using System.Windows.Input;

namespace ZenbeNia.Public.AppLogic.ViewModel
{
    public class Command : ICommand
    {
        private readonly Action _onExecute;

        public Command(Action onExecute)
        {
            _onExecute = onExecute;
        }
        
        public bool CanExecute(object parameter) => true;

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _onExecute();
        }
    }
}
