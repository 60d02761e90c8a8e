/*
 * An ICommand that forwards CanExecute and Execute to delegates given by the caller. It never
 * raises CanExecuteChanged itself. Instead, subscribers are hooked to WPF's
 * CommandManager.RequerySuggested, so bound controls re-check CanExecute whenever WPF suggests a
 * requery.
 */
using System;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public  class DelegateCommand : ICommand
    {

        /// <summary>
        /// This constructor leaves both delegates null. Both must be set before the command is
        /// bound or used, because CanExecute and Execute call them with no null check.
        /// </summary>
        public DelegateCommand() { }

        public DelegateCommand(Action<object> execute, Func<object, bool> canexecute)
        {
            this.ExecuteCommand = execute;
            this.CanExecuteCommand = canexecute;
        }
        //指定命令执行的方法
        public Action<object> ExecuteCommand { get; set; }
        //指定命令执行的条件
        public Func<object, bool> CanExecuteCommand { get; set; }
        //返回条件改变的事件
        public event EventHandler CanExecuteChanged
        {
            add
            {
                // Handlers go to CommandManager rather than to this instance, so every
                // DelegateCommand is re-checked on the same WPF requery signal.
                CommandManager.RequerySuggested += value;
            }
            remove { CommandManager.RequerySuggested -= value; }
        }
        //返回执行的条件
        public bool CanExecute(object parameter)
        {
            return CanExecuteCommand(parameter);
        }
        //命令执行的操作
        public void Execute(object parameter)
        {
            ExecuteCommand(parameter);
        }
    }
}
