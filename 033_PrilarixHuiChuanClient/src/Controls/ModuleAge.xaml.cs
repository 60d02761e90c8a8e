/*
 * Collects an age setting in a popup: either the all-ages option or a custom age entry, with the
 * custom box shown only while Key_AgeOther is selected. Values come in through SetBinaryText or
 * SetValue, which both drop the last character before filling the custom box. GetValue reads the
 * value back out and ResultFilter delegates to it. GetValue appends Key_AgeAll to the custom text
 * and refuses a custom result equal to ALL_AGE.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client;
using log4net;
using System;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleAge : UserControlPopup, IResultFilter<string>
    {
        public ModuleAge()
        {
            InitializeComponent();
            // The custom box starts hidden; the Selected handler below keeps its visibility in
            // step with the chosen age type from then on.
            JwGroupBox_Age.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_AgeType.Selected += (a) =>
            {
                if (a.EqualsKey(Key_AgeOther))
                {
                    JwGroupBox_Age.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Age.Visibility = System.Windows.Visibility.Collapsed;
                }
            };
        }

        /// <summary>
        /// Accepts the all-ages value or a six-character text whose first five characters feed the
        /// custom age box; any other length, null or empty returns false and changes nothing.
        /// </summary>
        public bool SetBinaryText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            if (ALL_AGE.Equals(value))
            {
                JwGroupBox_AgeType.SetSelectedByKey(Key_AgeAll);
                return true;
            }
            if (value.Length == 6)
            {
                // Only the first five characters reach the custom box; the sixth is discarded, and
                // GetValue appends Key_AgeAll in its place when reading.
                JwGroupBox_Age.SetBinaryText(value.Substring(0, 5));
                JwGroupBox_AgeType.SetSelectedByKey(Key_AgeOther);
                return true;
            }
            return false;
        }

        public void SetShow(int curNum)
        {
            SetDesc("【" + curNum.ToString() + "】如果没有对应选项，选择'自定义', 并按照出生年份填写，15代表1994到2004年之间出生，任逍遥最高年龄限制为59岁。");
        }

        public Result<string> Result
        {
            get { return result; }
            private set { result = value; }
        }

        Result<string> result = new Result<string>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<string> GetValue()
        {
            if (Key_AgeAll.Equals(JwGroupBox_AgeType.GetSelectedKey()))
            {
                return Result.Success(ALL_AGE);
            }

            // A custom entry that ends up equal to the all-ages value returns a failure instead of
            // a success.
            string age = JwGroupBox_Age.GetBinaryText() + Key_AgeAll;
            if (string.Compare(ALL_AGE, age) == 0)
            {
                return Result.Fail("不能选择全年龄段");
            }
            return Result.Success(age);
        }

        public void SetValue(string data)
        {
            Result.Success(data);
            // Null is treated as all ages, while an empty string matches neither branch and leaves
            // both boxes unchanged.
            if (data == null)
            {
                data = ALL_AGE;
            }
            if (data == ALL_AGE)
            {
                JwGroupBox_AgeType.SetSelectedByKey(new string[] { Key_AgeAll });
            }
            else if (data != "")
            {
                // Strips the final character, so a one-character value gives the custom box empty
                // text.
                var other = data.Substring(0, data.Length - 1);
                JwGroupBox_Age.SetBinaryText(other);
                JwGroupBox_AgeType.SetSelectedByKey(new string[] { Key_AgeOther });
            }
        }
    }
}
