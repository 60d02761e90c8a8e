// Written from its caller (JwTreeViewItemImage.ClickCommand): the library's command that runs one callback.
// Same shape as the clients' DelegateCommand (013, 039, 065), with the one-callback constructor the library calls.
using System;
using System.Windows.Input;

namespace Prilarix.Control.Tools
{
    /// <summary>
    /// 执行一个回调的命令；未给条件时总可执行
    /// </summary>
    public class DelegateCommand : ICommand
    {
        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute = null)
        {
            ExecuteCommand = execute;
            CanExecuteCommand = canExecute;
        }

        public Action<object> ExecuteCommand { get; set; }

        public Func<object, bool> CanExecuteCommand { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return CanExecuteCommand == null || CanExecuteCommand(parameter);
        }

        public void Execute(object parameter)
        {
            ExecuteCommand?.Invoke(parameter);
        }
    }
}
