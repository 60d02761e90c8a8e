/*
 * A popup that edits user network types, held as a binary text in a group box. SetValue writes
 * that text into the box. GetValue reads it back, and an empty text or "0" fails because nothing
 * is selected. SetShow only sets the numbered description.
 */
using Prilarix.Data;
using System;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;
using SearchKey = Prilarix.Data.V3.SearchKey;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UpdateNetwork : UserControlPopup, IUserControlDataFilter
    {
        public UpdateNetwork()
        {
            InitializeComponent();
        }

        public void SetShow(SearchKey singlekey, int curNum)
        {
            this.SetDesc("第" + curNum.ToString() + "条搜索条件。");
        }

        public override Result GetValue()//message output is defined here!!!!!
        {
            try
            {
                string s = this.JwGroupBox_Network.GetBinaryText();
                // An empty result or the text "0" means no option is ticked. For example, "0"
                // fails and "101" passes.
                if (string.IsNullOrEmpty(s) || string.Compare("0", s) == 0)
                {
                    return ResultFail("至少选择一项用户网络类型");
                }

                return ResultSuccess(this.JwGroupBox_Network.GetBinaryText());
            }
            catch (Exception err)
            {
                Log.Error("error", err);
                return this.ResultFail("网络类型选择失败");
            }
        }

        public void SetValue(object data)
        {
            // Data must be non-null, because its ToString text is written to the box as it is.
            this.JwGroupBox_Network.SetBinaryText(data.ToString());
        }
    }
}
