/*
 * Adapts a pair of delegates to WPF's ICommand so a button can be bound to an action and an enable
 * check; WPF asks CanExecute again whenever CommandManager raises RequerySuggested.
 */
using System;
using System.Windows.Input;

namespace Prilarix.QianChuan.Client.Common
{
    ///<summary>
    /// 自定义ICommand命令类
    ///</summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>
        /// /// 事件处理委托，处理ICommand.CanExecuteChanged事件时使用，CommandManager.RequerySuggested表示通知WPF  infrastructure命令状态可能已经改变
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// ExecuteCommand指定命令执行的方法，CanExecuteCommand指定命令是否可执行的方法
        /// </summary>
        public Action<object> ExecuteCommand { get; set; }
        public Func<object, bool> CanExecuteCommand { get; set; }

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public DelegateCommand() { }

        /// <summary>
        /// 构造函数，用于给委托赋值
        /// </summary>
        public DelegateCommand(Action<object> execute, Func<object, bool> canexecute)
        {
            this.ExecuteCommand = execute;
            this.CanExecuteCommand = canexecute;
        }

        /// <summary>
        /// Both delegates are called without a null check, so after the parameterless constructor
        /// they must be set before WPF queries or runs the command.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return this.CanExecuteCommand(parameter);
        }

        public void Execute(object parameter)
        {
            this.ExecuteCommand(parameter);
        }
    }
}
