/*
 * Adapts a pair of delegates to ICommand so view-model lambdas can be bound as commands: Execute
 * and CanExecute each pass their parameter straight to the delegate given at construction.
 */
using System;
using System.Windows.Input;

namespace HamsterFingerprintReader
{
    public class CommandHandler : ICommand
    {
        private readonly Action<object> _action;

        private readonly Func<object, bool> _canExecute;

        public CommandHandler(Action<object> action, Func<object, bool> canexecute)
        {
            _action = action;
            _canExecute = canexecute;
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _action(parameter);
        }
    }
}
