// Written from its callers (JwNumberInput<T> and the integer/decimal text boxes): the non-generic base of the
// number inputs, holding the step commands that the arrow keys and the template's +/- buttons run.
using System.Windows;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    /// 数字输入框基类：增/减命令，由子类决定是否可用及如何增减
    /// </summary>
    public abstract class JwNumberInputBase : System.Windows.Controls.Control
    {
        /// <summary>
        /// 增命令（PART_IncrementButton、上方向键）
        /// </summary>
        public static readonly RoutedCommand IncreaseCommand = new RoutedCommand(nameof(IncreaseCommand), typeof(JwNumberInputBase));

        /// <summary>
        /// 减命令（PART_DecrementButton、下方向键）
        /// </summary>
        public static readonly RoutedCommand DecreaseCommand = new RoutedCommand(nameof(DecreaseCommand), typeof(JwNumberInputBase));

        protected JwNumberInputBase()
        {
            CommandBindings.Add(new CommandBinding(IncreaseCommand, (s, e) => OnIncrease(), (s, e) => e.CanExecute = CanIncreaseCommand()));
            CommandBindings.Add(new CommandBinding(DecreaseCommand, (s, e) => OnDecrease(), (s, e) => e.CanExecute = CanDecreaseCommand()));
        }

        /// <summary>
        /// 增操作是否可用
        /// </summary>
        protected abstract bool CanIncreaseCommand();

        /// <summary>
        /// 减操作是否可用
        /// </summary>
        protected abstract bool CanDecreaseCommand();

        /// <summary>
        /// 执行增操作
        /// </summary>
        protected abstract void OnIncrease();

        /// <summary>
        /// 执行减操作
        /// </summary>
        protected abstract void OnDecrease();
    }
}
