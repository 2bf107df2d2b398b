using System;
using System.Windows.Input;

namespace Shared.Core.Infrastructure.Commands
{
    /// <summary>
    /// Command that runs an action; it can always execute.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action execute;

        public RelayCommand(Action execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute(object parameter) => this.execute();
    }

    /// <summary>
    /// Command that runs an action on its parameter; it can execute when the parameter is a T or null.
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public RelayCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => parameter == null || parameter is T;

        public void Execute(object parameter) => this.execute(parameter is T value ? value : default);
    }

    /// <summary>
    /// Runs a command when there is one and it can execute.
    /// </summary>
    public static class CommandExtensions
    {
        public static bool TryExecute(this ICommand command, object parameter)
        {
            if (command == null || !command.CanExecute(parameter))
            {
                return false;
            }

            command.Execute(parameter);
            return true;
        }
    }
}
