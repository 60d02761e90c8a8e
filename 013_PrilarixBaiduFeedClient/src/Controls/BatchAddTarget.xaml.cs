/*
 * A popup that gathers a target name and an audience from an embedded target-creation control and
 * returns them as one grid item. SetValue prepares the embedded control and fills the name field.
 * GetValue, which ResultFilter calls, checks the name length and then takes the audience from the
 * embedded control. ObjectiveType and Ftypes must be set before SetValue is called, and AccountId
 * too when data is passed.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using QuaveNor.Feed.Baidu;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddTarget.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddTarget : UserControlPopup, IResultFilter<BatchAddRuleTargetGridItem>
    {
        public long AccountId { get; set; }
        public int ObjectiveType;
        public EOptTarget OptTarget;

        public int[] Ftypes { get; set; }

        public BatchAddTarget()
        {
            this.OptTarget = EOptTarget.UnionUser;
            Result = new Result<BatchAddRuleTargetGridItem>();
            InitializeComponent();
        }
        #region IResultFilter<BatchAddRuleTargetGridItem> Members


        /// <summary>
        /// Reused to build both the success and the failure results returned by GetValue.
        /// </summary>
        public Result<BatchAddRuleTargetGridItem> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<BatchAddRuleTargetGridItem> GetValue()
        {
            string name = StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text);
            // Length is counted in Encoding.Default bytes, so a multi-byte character counts more
            // than once; with two-byte characters, 26 of them give 52 and fail.
            int strLen = Encoding.Default.GetByteCount(name);
            if (strLen > 50)
            {
                return Result.Fail("目标名称不能超出50个字符：" + name);
            }

            var result = Control_TargetCreate.GetValue();

            if (result.State != EResultState.SUCCESS)
            {
                // Only the first failure message from the embedded control is passed on.
                return Result.Fail(result.Fails[0]);
            }

            return Result.Success(new BatchAddRuleTargetGridItem()
            {
                TargetName = name,
                Audience = result.Data
            });
        }

        /// <summary>
        /// 设置值，当设置值时，不再显示添加人群和排除人群
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(BatchAddRuleTargetGridItem data)
        {
            TargetCreateControl control = this.Control_TargetCreate;
            control.JwGroupBox_Crowd.Visibility = Visibility.Collapsed;
            control.JwGroupBox_ExcludeCrowd.Visibility = Visibility.Collapsed;
            control.JwGroupBox_Media.Visibility = Visibility.Collapsed;
            control.Setsubject(ObjectiveType);

            // Ftypes must not be null here; {1} shows the article-type group, while {1, 2} or {2}
            // hide it.
            this.Control_TargetCreate.JwGroupBox_ArticleType.Visibility = this.Ftypes.Length == 1 && this.Ftypes[0] == 1 ? Visibility.Visible : Visibility.Collapsed;

            if (data == null)
            {
                // With no data, the default name repeats today's date on both sides of the dash,
                // and the account is not set on the control.
                string name = "原量添加 " + DateTime.Now.ToString("yyyy-MM-dd") + " - " + DateTime.Now.ToString("yyyy-MM-dd");
                this.JwTextBox_Name.Text = name;
                return;
            }

            control.SetAccount(AccountId);

            this.JwTextBox_Name.Text = data.TargetName;
            // The account is set before the audience is loaded.
            control.SetValue(data.Audience);
        }

        #endregion
    }
}
