/*
 * Shows one keyword's source values beside the target values it will be copied with, lets the user
 * edit the target through a KeywordEditor dialog, and marks each target column with a check icon.
 * SetValue(KeywordEdit) fills both sides and stores a working copy in _keywordEdit; the edit
 * handler replaces it, BeginValid checks it column by column, and GetValue reads it back as the
 * result. SetValue(long) records the target plan and queues validation from a pool thread back
 * through InvokeHelper. The publish checkbox and SetPublisState drive the publish label, the icons
 * and whether the edit buttons show.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;

using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia.Model;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using InvokeHelper = Prilarix.Control.InvokeHelper;
// The copy check's state icons: ModuleCopy's (which stays out), as ModuleCopySEMIdea keeps them.
using ModuleCopy = Prilarix.HuiChuan.Client.Controls.ModuleCopySEMIdea;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleCopyKeyword.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyKeyword : UserControlPopup, IResultFilter<KeywordEdit>
    {
        /// <summary>
        /// Raised as the last step of SetValue(KeywordEdit), once the source and target blocks and
        /// _keywordEdit are all filled.
        /// </summary>
        public event Action CompleteEvent;


        /// <summary>
        /// Working target values, null until SetValue(KeywordEdit) or a confirmed edit sets it;
        /// BeginValid reads its members directly, so one of those must run before validation.
        /// </summary>
        private KeywordEdit _keywordEdit = null;

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleCopyKeyword()
        {
            InitializeComponent();
            // Result starts as an empty Result<KeywordEdit>; GetValue builds and returns its own
            // result rather than filling this one.
            this.Result = new Result<KeywordEdit>();
            // All four edit buttons open the same dialog, which edits the whole keyword at once,
            // so which button was clicked does not matter.
            this.JwButton_Edit_DestinationUrl.Click += JwButton_Edit_Click;
            this.JwButton_Edit_Keyword.Click += JwButton_Edit_Click;
            this.JwButton_Edit_MatchType.Click += JwButton_Edit_Click;
            this.JwButton_Edit_Price.Click += JwButton_Edit_Click;

            // Both events share one handler that reads IsChecked itself, so checking and
            // unchecking take the same path.
            this.JwCheckBox_Keyword.Unchecked += JwCheckBox_Plan_CheckedChanged;
            this.JwCheckBox_Keyword.Checked += JwCheckBox_Plan_CheckedChanged;

            this.Expander_Keyword.Expanded += Expander_Plan_StateChanged;
            this.Expander_Keyword.Collapsed += Expander_Plan_StateChanged;

            // Publishing counts as chosen until the checkbox handler sets it from IsChecked.
            this.IsPublishChecked = true;
        }
        /// <summary>
        /// 展开状态改变
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Expander_Plan_StateChanged(object a, RoutedEventArgs b)
        {
            // The child panel shows only while the expander is collapsed, so expanding hides it
            // and collapsing shows it again.
            if (this.Expander_Keyword.IsExpanded)
            {
                this.StackPanel_Child.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_Child.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 编辑关键词
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Edit_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // The editor is built for the target account and plan price and preloaded with the
                // current working values.
                var editor = new KeywordEditor(TarAccountId, this.TarPlanPrice);
                editor.SetValue(_keywordEdit);

                // Only a confirmed dialog replaces _keywordEdit; cancelling leaves the target
                // blocks and icons as they were.
                if (ShellWindow.PopupShowDialog("编辑关键词", editor, Window.GetWindow(this)))
                {
                    _keywordEdit = editor.Result.Data;
                    // A null price leaves the block empty; a price of 0 is shown as following the
                    // account, e.g. TarPlanPrice "1.2" gives 跟随账户【1.2】.
                    this.JwTextBlock_Target_Price.Text = _keywordEdit.Price?.ToString();
                    if (_keywordEdit.Price == 0)
                    {
                        this.JwTextBlock_Target_Price.Text = "跟随账户【" + TarPlanPrice + "】";
                    }
                    this.JwTextBlock_Target_DestinationUrl.Text = _keywordEdit.DestinationUrl.ToString();
                    this.JwTextBlock_Target_MatchType.Text = _keywordEdit.MatchType.ToString();
                    this.JwTextBlock_Target_Keyword.Text = _keywordEdit.Keyword.ToString();
                    // Revalidates all four columns so the icons match the edited values.
                    BeginValid();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the dialog's outcome never escapes the
                // click handler.
                LogHelper.Log.Error("编辑关键词", ex);
            }
        }

        private void JwCheckBox_Plan_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // Without a target account the checkbox changes nothing, not even IsPublishChecked.
            if (this.TarAccountId <= 0)
            {
                return;
            }
            var enabled = this.JwCheckBox_Keyword.IsChecked.GetValueOrDefault();
            this.IsPublishChecked = enabled;
            // Icons and the publish label collapse when publishing is off, while SetButtonState
            // hides the edit buttons with Hidden, which keeps their layout space.
            var visibility = Visibility.Visible;
            if (!enabled)
            {
                visibility = Visibility.Collapsed;
            }

            Image_State_Keyword.Visibility = visibility;
            Image_State_Price.Visibility = visibility;
            Image_State_MatchType.Visibility = visibility;
            Image_State_DestinationUrl.Visibility = visibility;
            this.JwTextBlock_Publish_Keyword.Visibility = visibility;
            this.SetButtonState(enabled);
        }

        /// <summary>
        /// 用于其他页面调用
        /// </summary>
        /// <param name="planId"></param>
        internal void SetValue(long planId)
        {
            // Shows the edit buttons again, undoing any hiding by the checkbox or a finished
            // publish.
            SetButtonState(true);
            this.TarPlanId = planId;
            // BeginGetSourceInfo only posts BeginValid back to this control, so _keywordEdit must
            // already be set by SetValue(KeywordEdit) for the check to run.
            ThreadPoolHelper.Work(new Action(this.BeginGetSourceInfo), "拷贝计划.异步获取计划信息");
        }

        /// <summary>
        /// 开始校验
        /// </summary>
        private void BeginValid()
        {
            // Each column is validated on its own and sets its own icon; ValidColumn returns null
            // when the value passes, otherwise its Message becomes the failure text.
            var state = ECopyLocalStatus.None;
            var des = string.Empty;
            var valid = KeywordValid.ValidColumn(Prilarix.Data.V3.HuiChuan.KeywordEditor.Keyword, _keywordEdit.Keyword, null);
            if (valid != null)
            {
                state = ECopyLocalStatus.Falied;
                des = valid.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            this.SetLocalState(Image_State_Keyword, state);

            des = string.Empty;
            // Price is checked against TarPlanPrice, the plan price that a zero price follows.
            valid = KeywordValid.ValidColumn(Prilarix.Data.V3.HuiChuan.KeywordEditor.Price, _keywordEdit.Price, null, this.TarPlanPrice);
            if (valid != null)
            {
                state = ECopyLocalStatus.Falied;
                des = valid.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            this.SetLocalState(Image_State_Price, state, des);


            des = string.Empty;
            // The URL check takes TarAccountId, so the same URL can pass or fail depending on the
            // target account.
            valid = KeywordValid.ValidColumn(Prilarix.Data.V3.HuiChuan.KeywordEditor.DestinationUrl, _keywordEdit.DestinationUrl, this.TarAccountId);
            if (valid != null)
            {
                state = ECopyLocalStatus.Falied;
                des = valid.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            this.SetLocalState(Image_State_DestinationUrl, state, des);

            des = string.Empty;
            valid = KeywordValid.ValidColumn(Prilarix.Data.V3.HuiChuan.KeywordEditor.MatchType, _keywordEdit.MatchType, null);
            if (valid != null)
            {
                state = ECopyLocalStatus.Falied;
                des = valid.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            this.SetLocalState(Image_State_MatchType, state, des);
        }

        /// <summary>
        /// 设置发布按钮状态
        /// </summary>
        /// <param name="state"></param>
        private void SetButtonState(bool state)
        {
            // Hidden rather than Collapsed keeps the buttons' space, so the rows don't shift when
            // publishing is toggled.
            var visibility = state ? Visibility.Visible : Visibility.Hidden;
            this.JwButton_Edit_Keyword.Visibility = visibility;
            this.JwButton_Edit_Price.Visibility = visibility;
            this.JwButton_Edit_DestinationUrl.Visibility = visibility;
            this.JwButton_Edit_MatchType.Visibility = visibility;
        }
        #region 公共属性
        /// <summary>
        /// 获取或设置复制来源账户ID。
        /// </summary>
        public long SourceAccountId { get; set; }

        /// <summary>
        /// 获取或设置复制来源计划ID。
        /// </summary>
        public long SourcePlanId { get; set; }

        /// <summary>
        /// 获取或设置复制来源关键词ID。
        /// </summary>
        public long SourceKeywordId { get; set; }

        /// <summary>
        /// 获取或设置复制来源关键词。
        /// </summary>
        public string SourceKeyword { get; set; }

        /// <summary>
        /// 获取或设置复制来源URL。
        /// </summary>
        public string SourceUrl { get; set; }

        /// <summary>
        /// 获取或设置复制来源价格。
        /// </summary>
        public string SourcePrice { get; set; }

        /// <summary>
        /// 获取或设置复制来源匹配类型。
        /// </summary>
        public int SourceMatchType { get; set; }

        /// <summary>
        /// 获取或设置目标账户ID。
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// 获取或设置目标分组ID。
        /// </summary>
        public long TarGroupId { get; set; }

        /// <summary>
        /// 获取或设置目标计划ID。
        /// </summary>
        public long TarPlanId { get; set; }

        /// <summary>
        /// 获取或设置目标关键词ID。
        /// </summary>
        public long TarKeywordId { get; set; }

        /// <summary>
        /// 获取或设置目标平均点击价格
        /// </summary>
        public string TarPlanPrice { get; set; }

        /// <summary>
        /// 获取或设置是否勾选了发布
        /// </summary>
        public bool IsPublishChecked { get; set; }

        /// <summary>
        /// 是否发布
        /// </summary>
        public bool IsPublish { get; set; }
        #endregion

        /// <summary>
        /// 设置发布状态
        /// </summary>
        /// <param name="state">发布状态</param>
        /// <param name="des">详细原因</param>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // All label, checkbox and button changes go through InvokeHelper.BeginInvoke with the
            // publish label, not straight from the caller.
            InvokeHelper.BeginInvoke(() =>
            {
                var msg = string.Empty;
                var color = Brushes.Black;
                switch (state)
                {
                    // Success and warning both count as published: IsPublish becomes true, the
                    // checkbox is locked and the edit buttons hidden, so the copy can no longer be
                    // changed; the caller's des is replaced.
                    case ECopyLocalStatus.Sucessed:
                        msg = "√成功";
                        color = Brushes.Green;
                        this.IsPublish = true;
                        des = "发布成功";
                        this.JwCheckBox_Keyword.IsEnabled = false;
                        this.SetButtonState(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        msg = "發布成功";
                        color = Brushes.Black;
                        des = "发布成功，有告警";
                        this.JwCheckBox_Keyword.IsEnabled = false;
                        this.SetButtonState(false);
                        break;
                    // A failure keeps the caller's des as the tooltip and leaves the checkbox and
                    // buttons usable, so the user can edit and publish again.
                    case ECopyLocalStatus.Falied:
                        msg = "×失败:";
                        color = Brushes.Red;
                        break;
                    // Any other state clears the label text and leaves it black.
                    default:
                        msg = "";
                        break;
                }
                this.JwTextBlock_Publish_Keyword.Foreground = color;
                this.JwTextBlock_Publish_Keyword.Text = msg;
                // Tag holds the state alongside the shown text.
                this.JwTextBlock_Publish_Keyword.Tag = state;
                this.JwTextBlock_Publish_Keyword.ToolTip = des;
            },this.JwTextBlock_Publish_Keyword);
        }
        /// <summary>
        /// 关键词结果
        /// </summary>
        public Result<KeywordEdit> Result { get; private set; }
        /// <summary>
        /// 获取关键词设置
        /// </summary>
        public Result<KeywordEdit> GetValue()
        {
            // The URL and keyword are read back from the target text blocks; the match type and
            // price come from _keywordEdit, as the blocks show them only as text.
            var item = new KeywordEdit();
            // Keyword and URL come back from the target blocks, which hold what SetValue or the
            // last confirmed edit wrote there.
            item.DestinationUrl = this.JwTextBlock_Target_DestinationUrl.Text;
            var matchType = 0;
            var tempType = this.JwTextBlock_Target_MatchType.Text;
            // Match type and price come from _keywordEdit, as the blocks hold only display text;
            // with no _keywordEdit both fall back to 0.
            matchType = _keywordEdit?.MatchType ?? 0;
            item.MatchType = matchType;
            item.Price = _keywordEdit?.Price ?? 0;
            item.Keyword = this.JwTextBlock_Target_Keyword.Text;
            return Result.Success(item);
        }

        /// <summary>
        /// 设置关键词
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(KeywordEdit data)
        {
            this.JwTextBlock_Source_Keyword.Text = data.Keyword;
            this.JwTextBlock_Target_Keyword.Text = data.Keyword;

            // "0.##" drops trailing zeros, e.g. 1.50 gives "1.5" and 2 gives "2"; a null price
            // leaves both blocks empty and skips the zero case below.
            this.JwTextBlock_Source_Price.Text = data.Price?.ToString("0.##");
            this.JwTextBlock_Target_Price.Text = data.Price?.ToString("0.##");
            if (data.Price == 0)
            {
                this.JwTextBlock_Source_Price.Text = "跟随账户【" + TarPlanPrice + "】";
                this.JwTextBlock_Target_Price.Text = "跟随账户【" + TarPlanPrice + "】";
            }
            DockPanel_Price.Visibility = Visibility.Visible;

            // MatchType.Value needs a match type to be present; the number is cast to
            // EKeywordmatchType and shown through ToDesc.
            this.JwTextBlock_Source_MatchType.Text = ((EKeywordmatchType)data.MatchType.Value).ToDesc();
            this.JwTextBlock_Target_MatchType.Text = ((EKeywordmatchType)data.MatchType.Value).ToDesc();
            DockPanel_MatchType.Visibility = Visibility.Visible;

            var destinationUrl = string.Empty;
            destinationUrl = data.DestinationUrl;                                     // 链接地址获取避免跨账户
            // When the copy crosses accounts and the source has a URL, the target URL becomes the
            // target account's SiteUrl, read with a scalar query on the database chosen by
            // DBKeyHelper.GetDBIndex(TarAccountId); the source block keeps the original URL.
            if (this.TarAccountId != this.SourceAccountId && !string.IsNullOrEmpty(data.DestinationUrl))
            {
                destinationUrl = Prilarix.Data.V3.HuiChuan.Account.Select(Prilarix.Data.V3.HuiChuan.Account.SiteUrl).ExecuteScalar(DBKeyHelper.GetDBIndex(this.TarAccountId)).ToString();
            }
            this.JwTextBlock_Source_DestinationUrl.Text = data.DestinationUrl;
            this.JwTextBlock_Target_DestinationUrl.Text = destinationUrl;
            DockPanel_DestinationUrl.Visibility = Visibility.Visible;

            // A new KeywordEdit is built, so later edits change this copy and not data; its URL is
            // the possibly replaced target URL.
            _keywordEdit = new KeywordEdit();
            _keywordEdit.DestinationUrl = destinationUrl;
            _keywordEdit.Keyword = data.Keyword;
            _keywordEdit.Price = data.Price;
            _keywordEdit.MatchType = data.MatchType;
            // Listeners hear of completion only after both the display and the working copy are
            // ready.
            this.CompleteEvent?.Invoke();
            return;
        }

        /// <summary>
        /// 更换数据筛选结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result is whatever GetValue builds from the current target values.
            return this.GetValue();
        }

        /// <summary>
        /// 设置关键词校验标记
        /// </summary>
        /// <param name="stateControl">需要更新状态的控件</param>
        /// <param name="state">设置的状态</param>
        /// <param name="des">错误描述</param>
        public void SetLocalState(Image stateControl, ECopyLocalStatus state, string des = "")
        {
            // Success always sets the tooltip to 成功, overriding des; warning and failure keep the
            // des given.
            switch (state)
            {
                case ECopyLocalStatus.Sucessed:
                    des = "成功";
                    stateControl.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    stateControl.Source = ModuleCopy.ImageWarnBrush;
                    break;
                case ECopyLocalStatus.Falied:
                    stateControl.Source = ModuleCopy.ImageErroBrush;
                    break;
                // An unknown state leaves the image source as it was but still makes the icon
                // visible and stores the state in Tag.
                default:
                    break;
            }
            stateControl.Visibility = Visibility.Visible;
            stateControl.Tag = state;
            stateControl.ToolTip = des;
        }

        private void BeginGetSourceInfo()
        {
            // Nothing runs on the pool thread itself; BeginValid, which sets Image controls, is
            // handed to InvokeHelper with this control.
            InvokeHelper.BeginInvoke(new Action(BeginValid), this);
            return;
        }
    }
}
