namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Controls;

    public class JwTextBlock : TextBlock
    {
        static JwTextBlock()
        {
            // Picks the theme style keyed by this type instead of TextBlock's own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBlock), new FrameworkPropertyMetadata(typeof(JwTextBlock)));
        }

        public JwTextBlock()
        {
        }

        // 065 SmartAddIdeaItem's view sets its text as Title.
        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        // The copy rows' views (036 ModuleCopy*) set IsEnableToolTip: the text is then its own tooltip.
        private bool _isEnableToolTip;
        public bool IsEnableToolTip
        {
            get { return _isEnableToolTip; }
            set
            {
                _isEnableToolTip = value;
                if (value)
                {
                    SetBinding(ToolTipProperty, new System.Windows.Data.Binding(nameof(Text)) { Source = this });
                }
                else
                {
                    ClearValue(ToolTipProperty);
                }
            }
        }
    }
}
