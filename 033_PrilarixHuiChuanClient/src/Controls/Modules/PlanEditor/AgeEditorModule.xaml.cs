/*
 * Lets the user pick ages from one option group, or pick a separate "no limit" group whose key is
 * -1, and keeps the two groups mutually exclusive. Each selection handler acts only while the
 * mouse is over its own group, so the clearing one handler does in code does not set off the
 * other. GetValue returns the selected age keys, falling back to the no-limit group's keys.
 * SetValue instead reads a list of per-index flags.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// AgeEditorModule.xaml 的交互逻辑
    /// </summary>
    public partial class AgeEditorModule : UserControlPopup, IResultFilter<List<int>>
    {
        public AgeEditorModule()
        {
            // Result is created before the XAML loads, so GetValue always has an instance to fill
            // with Success or Fail.
            Result = new Result<List<int>>();
            InitializeComponent();
            JwGroupBox_Age.SelectionChanged += new SelectionChangedEventHandler(Age_SelectionChanged);
            JwGroupBox_Age_Unlimit.SelectionChanged += new SelectionChangedEventHandler(Unlmt_SelectionChanged);
            // The control starts as "no limit". The handlers are already attached but ignore this
            // change unless the pointer is over their group.
            JwGroupBox_Age_Unlimit.SetSelectedByKey(-1);
        }

        /// <summary>
        /// 选择不限时清除年龄选择
        /// </summary>
        private void Unlmt_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The IsMouseOver guard limits this handler to changes made while the pointer is over
            // this group. Selections set from code, by Age_SelectionChanged or SetValue, pass
            // through without clearing the ages.
            if (!JwGroupBox_Age_Unlimit.IsMouseOver) return;
            JwGroupBox_Age.SetSelectedByKey(null);
        }

        /// <summary>
        /// 选择年龄后清除不限选择
        /// </summary>
        private void Age_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!JwGroupBox_Age.IsMouseOver) return;
                // Deselecting the last age falls back to no limit (-1), and selecting any age
                // drops a no-limit selection that is still set.
                var ages = JwGroupBox_Age.GetSelectedKeys<int>();
                if (ages.Count == 0)
                    JwGroupBox_Age_Unlimit.SetSelectedByKey(-1);
                if (ages.Count > 0 && JwGroupBox_Age_Unlimit.GetSelectedKeys<int>().Count > 0)
                    JwGroupBox_Age_Unlimit.SetSelectedByKey(null);
            }
            catch (Exception ex)
            {
                AppContext.Instance.Logger.Error("Age_SelectionChanged", ex);
            }

        }

        public Result<List<int>> Result { get; private set; }
        /// <summary>
        /// 获取值
        /// </summary>
        public Result<List<int>> GetValue()
        {
            try
            {
                // Ages take priority over no limit. With only no limit selected the result is
                // [-1], and with neither group selected it is an empty list.
                if (JwGroupBox_Age.GetSelectedKeys<int>().Count > 0)
                    return this.Result.Success(JwGroupBox_Age.GetSelectedKeys<int>());
                return this.Result.Success(JwGroupBox_Age_Unlimit.GetSelectedKeys<int>());
            }
            catch (Exception ex)
            {
                AppContext.Instance.Logger.Error("GetValue", ex);
                // Errors are logged and come back as a failed Result carrying the exception
                // message instead of being thrown.
                return this.Result.Fail(ex.Message);
            }

        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue(List<int> data)
        {
            try
            {
                // A null or empty list means no age restriction.
                if (data == null || data.Count == 0)
                {
                    JwGroupBox_Age_Unlimit.SetSelectedByKey(-1);
                    return;
                }
                // The input is a list of flags by position, not a list of keys. Each index whose
                // value is 1 becomes a key, so [0,1,0,1] selects keys "1" and "3", and any other
                // value counts as unselected.
                var datas = new List<string>();
                for (int i = 0; i < data.Count; i++)
                    if (data[i] == 1) datas.Add(i.ToString());
                if (datas == null || datas.Count == 0)
                {
                    JwGroupBox_Age_Unlimit.SetSelectedByKey(-1);
                    return;
                }
                // No limit is cleared here explicitly, because the mouse guard normally keeps
                // Age_SelectionChanged from doing this when the selection is set from code.
                JwGroupBox_Age_Unlimit.SetSelectedByKey(null);
                JwGroupBox_Age.SetSelectedByKey(datas.ToArray());
            }
            catch (Exception ex)
            {
                AppContext.Instance.Logger.Error("SetValue", ex);
            }
        }
        /// <summary>
        /// Sends the base class's result request through GetValue, so it returns the same value or
        /// failure.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
