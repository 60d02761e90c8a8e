/*
 * Code-behind for a progress bar with a title. It registers dependency properties for the title
 * text and its visibility. Two SetProgress overloads turn their input into a value from 0 to 100
 * and pass the assignment of ProgressBar_Default.Value to InvokeHelper.BeginInvoke.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// JwProgressBarCustom.xaml 的交互逻辑
    /// </summary>
    public partial class JwProgressBarCustom : UserControl
    {
        static JwProgressBarCustom()
        {
            // Registering here sets both readonly fields before any instance exists.
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(JwProgressBarCustom), new PropertyMetadata(string.Empty));
            TitleVisibilityProperty = DependencyProperty.Register("TitleVisibility", typeof(Visibility), typeof(JwProgressBarCustom), new PropertyMetadata(Visibility.Visible));
        }

        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty TitleVisibilityProperty;

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public Visibility TitleVisibility
        {
            get { return (Visibility)GetValue(TitleVisibilityProperty); }
            set { SetValue(TitleVisibilityProperty, value); }
        }

        public JwProgressBarCustom()
        {
            InitializeComponent();
        }

        public void SetProgress(int progress)
        {
            // Clamps to 0..100: 150 becomes 100 and -5 becomes 0.
            progress = progress > 100 ? 100 : progress < 0 ? 0 : progress;
            InvokeHelper.BeginInvoke(ProgressBar_Default, new System.Action(() => ProgressBar_Default.Value = progress));
        }

        public void SetProgress(int progress, int allProgress)
        {
            // Clamps progress to 0..allProgress, then scales with integer division: 3 of 4 gives
            // 75, 1 of 3 gives 33, and 7 of 4 gives 100. An allProgress of 0 or less gives 100.
            progress = allProgress <= 0 ? 100 : (progress > allProgress ? allProgress : progress < 0 ? 0 : progress) * 100 / allProgress;
            InvokeHelper.BeginInvoke(ProgressBar_Default, new System.Action(() => ProgressBar_Default.Value = progress));
        }
    }
}
