/*
 * Lets the user pick either the unrestricted age option (key "2") or a set of age brackets, and
 * converts that choice to and from a text code. Picking in one group clears the other, so only one
 * kind of choice is active. GetValue yields "不限" or the brackets' binary text plus "2"; SetValue
 * and SetBinaryText read those forms back.
 */
using Prilarix.Common;
using System;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 年龄控制
    /// </summary>
    public partial class Age : SmartCreateControlPopup, IResultFilter<string>
    {
        public Age()
        {
            InitializeComponent();
            this.JwGroupBox_AgeType.Selected += (a) =>
            {
                JwGroupBox_Age.SetSelectedNone();
            };

            this.JwGroupBox_Age.Selected += (a) =>
            {
                JwGroupBox_AgeType.SetSelectedNone();
            };
        }

        /// <summary>
        /// 设置从文本
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetBinaryText(string value)
        {
            if (string.IsNullOrEmpty(value)) return false;

            if ("不限".Equals(value))
            {
                JwGroupBox_Age.SetSelectedByKey("2");
                return true;
            }
            else if (value.Length == 6)
            {
                // Only six-character codes reach here; the first five characters go to the
                // brackets and the sixth is dropped.
                JwGroupBox_AgeType.SetBinaryText(value.Substring(0, 5));
                return true;
            }
            return false;
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("当前选中" + curNum.ToString() + "个年龄");
        }

        public Result<string> Result { get; private set; } = new Result<string>();
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<string> GetValue()
        {
            if ("2".Equals(JwGroupBox_Age.GetSelectedKey()))
            {
                return this.Result.Success("不限");
            }
            else
            {
                // For example, bracket text "01100" becomes "011002".
                string strData = JwGroupBox_AgeType.GetBinaryText() + "2";

                // A bracket text of "00000" gives "000002", meaning no bracket is chosen, so the
                // value is rejected.
                if (0 == string.Compare(strData, "000002"))
                {
                    return this.Result.Fail("请至少选择一个年龄段");
                }

                return this.Result.Success(strData);
            }
        }
        public void SetValue(string data)
        {
            // Stores the raw argument before the null default is applied, so Result can hold null.
            this.Result.Success(data);
            if (data == null) data = "不限";
            if (data == "不限")
                JwGroupBox_Age.SetSelectedByKey("2");
            else
                if (data != "")
            {
                // Removes the trailing suffix character; a one-character input leaves an empty
                // bracket text.
                var newDdata = data.Substring(0, data.Length - 1);
                JwGroupBox_AgeType.SetBinaryText(newDdata);
            }
        }
    }
}
