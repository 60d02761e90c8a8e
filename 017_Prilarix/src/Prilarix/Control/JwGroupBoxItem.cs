/*
 * Defines a ListBoxItem subclass that serves as one tab of a tab group. It tracks a pressed state
 * from a left-button press until release or mouse leave, and raises Click on release. It can be
 * built from a KeyValueItem, whose Key and Value become its Key and displayed Content. The
 * KeyValueItem property later writes the current Key and Content text back into that same object,
 * or into a new one, and returns it.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Input;

namespace Prilarix.Control
{
    /// <summary>
    ///  页签组件的单个页签控件
    /// </summary>
    public class JwGroupBoxItem : System.Windows.Controls.ListBoxItem
    {
        #region 属性
        /// <summary>
        ///  是否处在被按下的状态中
        /// </summary>
        public bool IsPressed { 
            get{
                return (bool)GetValue(IsPressedProperty);
            }
            set{
                SetValue(IsPressedProperty, value); 
            }
        }

        /// <summary>
        /// Backs IsPressed so templates and triggers can bind to it; the default is false.
        /// </summary>
        public static readonly DependencyProperty IsPressedProperty = DependencyProperty.Register("IsPressed", typeof(bool), typeof(JwGroupBoxItem), new PropertyMetadata(false));
        #endregion

        #region 构造函数
        /// <summary>
        ///  静态构造
        /// </summary>
        static JwGroupBoxItem()
        {
            // Makes the theme style keyed by JwGroupBoxItem apply in place of the inherited
            // ListBoxItem style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwGroupBoxItem), new FrameworkPropertyMetadata(typeof(JwGroupBoxItem)));
        }

        /// <summary>
        ///  空构造
        /// </summary>
        public JwGroupBoxItem()
        {
        }

        /// <summary>
        ///  带传入参数构造
        /// </summary>
        /// <param name="aKvItem">键值对</param>
        /// <param name="aTag">自定义数据</param>
        public JwGroupBoxItem(KeyValueItem aKvItem, object aTag = null)
        {
            Key = aKvItem.Key;
            Content = aKvItem.Value;
            // The passed object is kept by reference, so later reads of the KeyValueItem property
            // update this same instance.
            _KeyValueItem = aKvItem;
            // A non-null aTag wins; otherwise the KeyValueItem's own Tag is used.
            if (aTag != null)
            {
                Tag = aTag;
            }
            else
            {
                Tag = aKvItem.Tag;
            }
        }
        #endregion

        #region 重写父类功能函数
        /// <summary>
        ///  重写鼠标移除函数
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Clears the pressed look when the pointer leaves mid-press, since the release may
            // then happen outside the item.
            IsPressed = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        ///  重写鼠标左键按下
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            IsPressed = true;
            base.OnMouseLeftButtonDown(e);
        }

        /// <summary>
        /// 鼠标左键抬起时触发点击事件（外部可以监听）
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            IsPressed = false;
            base.OnMouseLeftButtonUp(e);
            // Click fires on every left-button release over the item, after the base handling,
            // whether or not the press started here.
            if (Click != null)
            {
                Click(this, e);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        ///  表示页卡被点击了
        /// </summary>
        public event RoutedEventHandler Click;
        #endregion

        #region 如KeyValueItem成员
        /// <summary>
        /// 键 如KeyValueItem的Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 值 如KeyValueItem的Value
        /// </summary>
        internal string Value
        {
            get
            {
                // Null Content yields an empty string; non-string content yields its ToString
                // text.
                if (Content != null)
                {
                    return Content.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            // 033 ModuleFastIdeaContent's view gives its items Value="…": the text shown, the item's Content.
            set { Content = value; }
        }

        /// <summary>
        /// 返回当前的KeyValueItem对象
        /// </summary>
        public KeyValueItem KeyValueItem
        {
            get
            {
                if (_KeyValueItem == null)
                {
                    _KeyValueItem = new KeyValueItem();
                }
                // Key and Value are refreshed on every read, so changing Content to "B" makes the
                // returned item's Value "B"; Tag is not refreshed.
                _KeyValueItem.Value = Value;
                _KeyValueItem.Key = Key;
                return _KeyValueItem;
            }
        }

        private KeyValueItem _KeyValueItem;
        #endregion
    }
}
