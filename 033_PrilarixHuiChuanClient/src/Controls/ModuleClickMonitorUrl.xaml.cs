/*
 * A popup control that returns click-monitoring URLs as a list, read either from a single-link
 * text field or from the lines of a rich text box. Selecting key 0 in the group box shows the
 * single-link field and hides the rich box, and any other key does the reverse. GetValue picks its
 * source only by which input is visible, so the visibility set by the selection handler is the
 * state the two share.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleClickMonitorUrl.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleClickMonitorUrl : UserControlPopup, IResultFilter<List<string>>
    {
        public ModuleClickMonitorUrl()
        {
            InitializeComponent();

            // This subscription means each later selection changes which input is visible, and so
            // which one GetValue reads.
            JwGroupBox_ClickUrl.Selected += ClickUrl_Selected;
        }

        private void ClickUrl_Selected(KeyValueItem item)
        {
            try
            {
                if (JwGroupBox_ClickUrl.GetSelectedKey<int>() == 0)
                {
                    Text_clickVerifyLink.Visibility = System.Windows.Visibility.Visible;
                    JwTextBoxRich.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    Text_clickVerifyLink.Visibility = System.Windows.Visibility.Collapsed;
                    JwTextBoxRich.Visibility = System.Windows.Visibility.Visible;
                }
            }
            catch (Exception e)
            {
                Log.Error($"error", e);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<string>> Result { get; private set; } = new Result<List<string>>();

        public Result<List<string>> GetValue()
        {
            try
            {
                // The source is chosen by visibility, not by the group box key. The single link is
                // returned wrapped in a one-element list.
                if (Text_clickVerifyLink.Visibility == System.Windows.Visibility.Visible)
                {
                    return Result.Success(new List<string>
                    {
                        Text_clickVerifyLink.Text
                    });
                }

                return Result.Success(JwTextBoxRich.GetLinesText(true));
            }
            catch (Exception e)
            {
                Log.Error($"error", e);
                return Result.Fail(e.Message);
            }
        }

        public void SetValue(List<string> data)
        {
            // A null or empty list returns early and leaves every control unchanged.
            if (data == null || data.Count == 0)
            {
                return;
            }

            // Only a list with exactly one entry has that entry copied into the single-link field.
            // Lists of two or more entries leave both inputs untouched.
            if (data.Count == 1)
            {
                JwGroupBox_ClickUrl.Visibility = System.Windows.Visibility.Collapsed;
                Text_clickVerifyLink.Text = data[0];
            }

            JwGroupBox_ClickUrl.Visibility = System.Windows.Visibility.Visible;
        }
    }
}
