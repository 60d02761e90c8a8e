/*
 * Popup control that edits an auto-extend setting through two groups: a switch whose key "0" means
 * on and "1" means off, and a multi-select audience group whose keys are target values. Load hides
 * the audience group and shows or hides it on each switch change. SetValue pushes a
 * CanOpenAudience into both groups. GetValue, also reached through ResultFilter, reads them back
 * into a new CanOpenAudience wrapped in a success or failure result.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleAutoExtend.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAutoExtend : UserControlPopup, IResultFilter<CanOpenAudience>
    {
        /// <summary>
        /// 构造方法
        /// </summary>
        public ModuleAutoExtend()
        {
            // Result is assigned before InitializeComponent, so it is already set while the
            // components are built.
            this.Result = new Result<CanOpenAudience>();
            InitializeComponent();

            // Load must run after InitializeComponent, because the named groups it uses exist only
            // after that call.
            this.Load();
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        private void Load()
        {
            // 默认收起
            this.JwGroupBox_Audience.Visibility = Visibility.Collapsed;

            // Only key "1" collapses the audience group; any other selected key shows it.
            this.JwGroupBox_Auto.Selected += (KeyValueItem a) =>
            {
                // 开关关闭时关闭定向选项区域
                if (a.EqualsKey("1"))
                {
                    this.JwGroupBox_Audience.Visibility = Visibility.Collapsed;
                }
                // 开关开启时显示定向选项区域
                else
                {
                    this.JwGroupBox_Audience.Visibility = Visibility.Visible;
                }
            };
        }

        #region IResultFilter

        /// <summary>
        /// 弹层传出结果
        /// </summary>
        public Result<CanOpenAudience> Result { get; private set; }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<CanOpenAudience> GetValue()
        {
            // A fresh object is built on each call, so nothing from an earlier SetValue is carried
            // over and AutoExtendTarget starts out null.
            var data = new CanOpenAudience();

            // 获取开关状态值
            if (this.JwGroupBox_Auto.GetSelectedKey<int>() != 0)
            {
                // Any non-zero switch key, including "1", gives a disabled setting with no
                // targets.
                data.AutoExtendEnabled = 0;
                data.AutoExtendTarget = null;
            }
            else
            {
                data.AutoExtendEnabled = 1;
                // 放量目标
                if (data.AutoExtendTarget == null)
                {
                    data.AutoExtendTarget = new List<EAutoExtendTargets>();
                }
                if (this.JwGroupBox_Audience.GetSelectedKeys<int>().Count == 0)
                {
                    // Turning the switch on without picking a target fails the whole result
                    // instead of returning an empty target list.
                    return Result.Fail(Dictionary.NoSelectedPleaseSelect);
                }
                foreach (var item in this.JwGroupBox_Audience.GetSelectedKeys<int>())
                {
                    // Each selected key becomes an int and is cast to the enum, so keys 2 and 5
                    // become targets (EAutoExtendTargets)2 and (EAutoExtendTargets)5.
                    data.AutoExtendTarget.Add((EAutoExtendTargets)MyConvert.ToInt(item));
                }
            }

            return Result.Success(data);
        }


        /// <summary>
        /// 保存执行结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(CanOpenAudience data)
        {
            if (data == null)
            {
                return;
            }
            // 设置开关
            if (data.AutoExtendEnabled == 1)
            {
                // The mapping is the reverse of GetValue: enabled value 1 selects switch key "0",
                // and each target is turned back into its int key to select the matching audience
                // entries.
                this.JwGroupBox_Auto.SetSelectedByKey("0");
                this.JwGroupBox_Audience.SetSelectedByKey<int>(data.AutoExtendTarget.Select(x => MyConvert.ToInt(x)).ToArray());
            }
            else
            {
                // Any value other than 1 selects key "1" and leaves the audience selection as it
                // was.
                this.JwGroupBox_Auto.SetSelectedByKey("1");
            }
        }


        /// <summary>
        /// 设置描述信息
        /// </summary>
        /// <param name="count"></param>
        public void SetShow(int count)
        {
            // With a count of 3, the description reads "已选3个状态".
            this.SetDesc("已选" + count + "个状态");
        }

        #endregion
    }


    /// <summary>
    /// 放量设置
    /// </summary>
    public class CanOpenAudience
    {

        /// <summary>
        /// 是否开启放量设置
        /// </summary>
        public int AutoExtendEnabled { get; set; }

        /// <summary>
        /// 放大人群
        /// </summary>
        public List<EAutoExtendTargets> AutoExtendTarget { get; set; }

    }
}
