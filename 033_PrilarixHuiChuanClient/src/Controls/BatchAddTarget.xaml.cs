/*
 * Edits one targeting rule for batch add: a name plus the targeting settings held by the nested
 * Control_TargetCreate. Set AccountId, OptTarget and ObjectiveType before calling SetValue,
 * because it raises TargetEvent.ConditionChanged with them and uses OptTarget to show or hide the
 * conversion group. GetValue checks the name length and the nested control's result, then packs
 * both into a BatchAddRuleTargetGridItem, which ResultFilter returns.
 */
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddTarget.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTarget : UserControlPopup, IResultFilter<BatchAddRuleTargetGridItem>
    {
        /// <summary>
        /// 广告主Id
        /// </summary>
        public long AccountId { get; set; } = 0;
        /// <summary>
        /// 推广单元类型
        /// </summary>
        public EObjectiveType ObjectiveType = EObjectiveType.MpDistribution;
        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget OptTarget = EOptTarget.StoreTraffic;

        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddTarget()
        {
            InitializeComponent();
            // The audience group is hidden on every instance as soon as the XAML is loaded.
            this.Control_TargetCreate.JwGroupBox_Audiences.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<BatchAddRuleTargetGridItem> Result { get; private set; } = new Result<BatchAddRuleTargetGridItem>();

        /// <summary>
        /// 结果
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddRuleTargetGridItem> GetValue()
        {
            // Special characters are replaced first, so the length check and the stored TargetName
            // both use the cleaned text.
            var name = StringHelper.ReplaceSpecialChar(this.JwTextBox_Name.Text);
            //长度限制
            if (Encoding.Default.GetByteCount(name) > 50)
            {
                return this.Result.Fail("计划名称不能大于25个汉字，50位字符，当前数据：" + name);
            }
            var res = Control_TargetCreate.GetValue();
            if (res.State != EResultState.Ok)
            {
                // Only the nested control's first failure message is passed on. This expects Fails
                // to hold at least one entry whenever State is not Ok.
                return this.Result.Fail(res.Fails[0]);
            }

            var result = new BatchAddRuleTargetGridItem()
            {
                TargetName = name,
                Targeting = res.Data
            };
            return Result.Success(result);
        }

        /// <summary>
        /// 设置值
        /// 在点击确定的时候，根据当前优化目标提前初始化对应的埋点数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchAddRuleTargetGridItem data)
        {
            // Raised before any field is filled, on both the new-rule path and the edit path.
            TargetEvent.ConditionChanged(AccountId, OptTarget, ObjectiveType);

            if (data == null)
            {
                // A new rule gets a default name made of the prefix, the date as yyyyMMdd and the
                // time as HHmmss, joined by underscores. The nested control is not reset on this
                // path.
                var name = $"定向_{DateTime.Now.ToString("yyyyMMdd")}_{DateTime.Now.ToString("HHmmss")}";
                this.JwTextBox_Name.Text = name;
                if (OptTarget == EOptTarget.StoreTraffic)
                {
                    this.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                this.JwTextBox_Name.Text = data.TargetName;
                // Loads the existing targeting into the nested control, and the conversion group
                // then follows the same StoreTraffic-only rule as the new-rule branch.
                this.Control_TargetCreate.SetValue(data.Targeting);
                if (OptTarget == EOptTarget.StoreTraffic)
                {
                    this.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Visible;
                }
                else
                {
                    this.Control_TargetCreate.JwGroupBox_Convert.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
