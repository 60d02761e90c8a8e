using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// 动作按钮: the button that 033 FastAdd names in the control namespace (no part holds it),
    /// in its plainest form: a JwButton whose Action is raised on each click.
    /// </summary>
    public class ActionButton : JwButton
    {
        public static readonly RoutedEvent ActionEvent = EventManager.RegisterRoutedEvent(
            nameof(Action), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(ActionButton));

        public event RoutedEventHandler Action
        {
            add => AddHandler(ActionEvent, value);
            remove => RemoveHandler(ActionEvent, value);
        }

        /// <summary>图标名</summary>
        public string Icon { get; set; }

        /// <summary>不可用时的图标名</summary>
        public string DisableIcon { get; set; }

        /// <summary>只显示图标时的提示</summary>
        public string OnlyIconToolTip { get; set; }

        /// <summary>不可用时是否销毁</summary>
        public bool DestroyWhenDisable { get; set; } = true;

        public bool Enabled
        {
            get => IsEnabled;
            set => IsEnabled = value;
        }

        protected override void OnClick()
        {
            base.OnClick();
            RaiseEvent(new RoutedEventArgs(ActionEvent, this));
        }
    }
}
