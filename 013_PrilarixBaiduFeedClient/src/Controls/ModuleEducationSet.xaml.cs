using Prilarix.Common;
using Prilarix.Control;
using static LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleEducationSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEducationSet : UserControlPopup, IResultFilter<string>
    {
        private readonly Result<string> result;
        public ModuleEducationSet()
        {
            result = new Result<string>();
            InitializeComponent();
            Load();
        }

        private void Load()
        {
            // The education box's visibility follows the Types choice, shown only for the key that
            // means specific levels.
            this.JwGroupBox_Types.Selected += JwGroupBox_Types_Selected;
        }

        private void JwGroupBox_Types_Selected(KeyValueItem item)
        {
            try
            {
                if (item.EqualsKey(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(9252)))
                {
                    JwGroupBox_Education.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    JwGroupBox_Education.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(57968), ex);
            }
        }

        public void SetShow(int curNum)
        {
            this.SetDesc(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(8324) + curNum.ToString() + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(8334));
        }

        public Result<string> Result
        {
            get
            {
                return result;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            List<int> aa = new List<int>();
            // A Types key of 0 means no limit, so the education selection is ignored and the
            // result is the single code 0.
            if (JwGroupBox_Types.GetSelectedKey<int>() == 0)
            {
                aa.Add(0);
            }
            else
            {
                var selectedkeys = JwGroupBox_Education.GetSelectedKeys<int>();
                if (selectedkeys != null)
                {
                    // Three selected levels is treated as every level, so it collapses to 0 (no
                    // limit) rather than listing each code.
                    if (selectedkeys.Count == 3)
                    {
                        aa.Add(0);
                    }
                    else
                    {
                        aa.AddRange(selectedkeys);
                    }
                }
                else
                {
                    // No education selection is returned as 0 (no limit), so the result is never
                    // an empty list.
                    aa.Add(0);
                }
            }

            // The result is always at least one code joined into one string, e.g. keys 1 and 2
            // give "1" + separator + "2".
            return this.Result.Success(string.Join(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(3024), aa));
        }

        public void SetValue(string value)
        {
            if (value == null || value.Equals(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(36446)))
            {
                JwGroupBox_Types.SetSelectedByKey(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5266));
                return;
            }
            // A non-empty value is read as a JSON list of level codes; a null or empty list falls
            // back to the default Types key.
            var values = MyJson.Deserialize<List<string>>(value);
            if (values == null || values.Count == 0)
            {
                JwGroupBox_Types.SetSelectedByKey(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5266));
                return;
            }

            // Loaded codes are applied as specific levels, and the Types selection is set first so
            // that its Selected handler shows the education box.
            JwGroupBox_Types.SetSelectedByKey(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(9252));
            JwGroupBox_Education.SetSelectedByKey(values.ToArray());
        }
    }
}
