/*
 * A popup that lets the user pick a schedule type and, for any nonzero type key, fill in a
 * schedule in the embedded ModuleSchedule component. The type selector's key controls whether the
 * schedule area and clear button are visible, and GetValue checks the same key. Key 0 returns
 * EmptyData; any other key forwards the child's result, or on failure its first message or a
 * default one. SetValue preselects a type from the serialized schedule and may load the data into
 * the child. ResultFilter hands GetValue to the popup's result-filter hook.
 */
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;


namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleScheduleSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleScheduleSelect : UserControlPopup, IResultFilter<ModuleScheduleValue>
    {
        /// <summary>
        /// 空的数据
        /// </summary>
        ModuleScheduleValue EmptyData = new ModuleScheduleValue();
        /// <summary>
        /// 结果
        /// </summary>
        public Result<ModuleScheduleValue> Result { get; private set; } = new Result<ModuleScheduleValue>();

        public ModuleScheduleSelect()
        {
            InitializeComponent();

            #region 视频排期传播
            // The schedule area starts hidden and is only shown once the selection changes to a
            // nonzero key.
            ModuleSchedule.Visibility = Visibility.Collapsed;
            JwGroupBox_ScheduleType.SelectionChanged += JwGroupBox_ScheduleType_SelectionChanged;
            JwButton_Clear.Click += JwButton_Clear_Click;
            #endregion
        }

        #region 视频排期传播
        private void JwGroupBox_ScheduleType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides both the schedule area and the clear button. Any other key shows both.
            if (JwGroupBox_ScheduleType.GetSelectedKey<int>() == 0)
            {
                JwButton_Clear.Visibility = Visibility.Collapsed;
                ModuleSchedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwButton_Clear.Visibility = Visibility.Visible;
                ModuleSchedule.Visibility = Visibility.Visible;
            }
        }
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Clears only the schedule inside the child component. The selected type stays as it
            // is.
            ModuleSchedule.ScheduleSelector_Schedule.Clear();
        }
        private void ShowScheduleDate(KeyValueItem item)
        {
            // Only an item whose key matches the 测试投放 key shows the schedule area. Any other item
            // hides it.
            if (item.EqualsKey(Hs.GetKey((int)ScheduleType.测试投放)))
            {
                ModuleSchedule.Visibility = Visibility.Visible;
                return;
            }
            ModuleSchedule.Visibility = Visibility.Collapsed;
        }
        #endregion
        #region 结果
        /// <summary>
        /// 显示需要排期的视频数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            SetDesc("当前计划" + curNum.ToString() + "个视频需要排期");
        }
        /// <summary>
        /// 返回值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleScheduleValue> GetValue()
        {
            // This is the same key-0 test as the selection handler, so a hidden schedule is never
            // read.
            if (JwGroupBox_ScheduleType.GetSelectedKey<int>() == 0)
            {
                return Result.Success(EmptyData);
            }
            var dataResult = ModuleSchedule.GetValue();
            if (dataResult.State != ResultState.Success)
            {
                // Only the first failure message is passed on. Null or empty Fails fall back to
                // the "未填写排期" message.
                if (dataResult.Fails != null && dataResult.Fails.Length > 0)
                {
                    return Result.Fail(dataResult.Fails[0].Message);
                }
                return Result.Fail("未填写排期");
            }
            return Result.Success(dataResult.Data);
        }
        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleScheduleValue data)
        {
            if (data == null)
            {
                return;
            }
            // This is a substring test on the JSON text of Schedule, so the key counts as present
            // if it appears anywhere in the serialized keys or values.
            if (!MyJson.SerializeObject(data.Schedule).Contains(Hs.GetKey((int)ScheduleType.不投放)))
            {
                // Storing the data here means a later GetValue with key 0 returns this object
                // instead of the blank one.
                EmptyData = data;
                JwGroupBox_ScheduleType.SetSelectedByKey(Hs.GetKey((int)ScheduleType.不投放));
            }
            else
            {
                JwGroupBox_ScheduleType.SetSelectedByKey(Hs.GetKey((int)ScheduleType.测试投放));
                ModuleSchedule.SetValue(data);
            }
        }
        #endregion

        #region =======IResultFilter重载方法=======
        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Failures come back as the same messages GetValue produces.
            return GetValue();
        }
        #endregion
    }
}
