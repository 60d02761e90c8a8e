/*
 * Wraps ModuleSchedule in a popup that first asks for a schedule type. Key 1 shows the detailed
 * grid, and any other key hides it. GetValue returns the stored valueTemp for type 0 and otherwise
 * forwards the inner module's result. SetValue picks the type from the incoming schedule before
 * handing it on.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System;
using System.Linq;
using System.Windows;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleScheduleSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleScheduleSelect : UserControlPopup, IResultFilter<ModuleScheduleValue>
    {
        private ModuleScheduleValue valueTemp = new ModuleScheduleValue();
        public ModuleScheduleSelect()
        {
            InitializeComponent();
            // The grid starts hidden until type 1 is picked.
            ModuleSchedule.Visibility = Visibility.Collapsed;
            JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
        }

        private void JwGroupBox_ScheduleType_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("1"))
            {
                ModuleSchedule.Visibility = Visibility.Visible;
            }
            else
            {
                ModuleSchedule.Visibility = Visibility.Collapsed;
            }
        }

        public void SetShow(int curNum)
        {
            // Unlike ModuleSchedule.SetShow, this writes the text for any count, negatives
            // included.
            SetDesc("当前投放" + curNum + "个");
        }

        public Result<ModuleScheduleValue> Result { get; private set; } = new Result<ModuleScheduleValue>();

        public Result<ModuleScheduleValue> GetValue()
        {
            // Type 0 skips the grid and returns whatever SetValue last kept, or an empty value if
            // it never kept one.
            if (JwGroupBox_ScheduleType.GetSelectedKey<Int32>() == 0)
            {
                return Result.Success(valueTemp);
            }
            var res = ModuleSchedule.GetValue();
            if (res.State != Models.ResultState.Success)
            {
                // Only the first failure message is carried over, and a failure with no messages
                // gets a generic one.
                if (res.Fails != null && res.Fails.Length > 0)
                {
                    return Result.Fail(res.Fails[0].Message);
                }
                return Result.Fail("数据选择错误");
            }
            return Result.Success(res.Data);
        }

        public void SetValue(ModuleScheduleValue data)
        {
            if (data == null) return;
            // The schedule is serialized to JSON and searched for the character 0. Without any 0,
            // the data is kept as is under type 0. Otherwise type 1 is selected and the grid
            // receives the data. Null data is ignored.
            var js = MyJson.SerializeObject(data.Schedule, "");
            if (!js.Contains("0"))
            {
                valueTemp = data;
                JwGroupBox_ScheduleType.SetSelectedByKey("0");
            }
            else
            {
                JwGroupBox_ScheduleType.SetSelectedByKey("1");
                ModuleSchedule.SetValue(data);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
