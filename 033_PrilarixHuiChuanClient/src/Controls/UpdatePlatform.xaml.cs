/*
 * A popup that edits a platform selection, held as a binary text in a group box. SetValue loads
 * that text into the box. GetValue returns it after rejecting an empty selection, and SetShow
 * stores the number and shows it in the description.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;


namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UpdatePlatform : UserControlPopup, IUserControlDataFilter
    {
        public UpdatePlatform()
        {
            InitializeComponent();
        }

        private int m_pos = 0;
        public void SetShow(int curNum)
        {
            // Keeps the number this popup was opened for.
            m_pos = curNum;
            this.SetDesc("第" + curNum.ToString() + "条搜索条件。");
        }
        
        public override Result GetValue()//message output is defined here!!!!!
        {
            try
            {
                string s = this.JwGroupBox_Plaform.GetBinaryText();
                // An empty text or "0" means nothing is ticked. For example, "0" fails and "011"
                // passes.
                if (string.IsNullOrEmpty(s) || string.Compare("0", s) == 0)
                {
                    return ResultFail("至少选择一项用户网络类型");
                }

                return ResultSuccess(this.JwGroupBox_Plaform.GetBinaryText());
            }
            catch (Exception err)
            {
                Log.Error("error", err);
                return this.ResultFail("网络类型选择失败");
            }

        }

        public void SetValue(object data)
        {
            // Null data throws, since ToString is called on it directly.
            this.JwGroupBox_Plaform.SetBinaryText(data.ToString());
        }
    }
}
