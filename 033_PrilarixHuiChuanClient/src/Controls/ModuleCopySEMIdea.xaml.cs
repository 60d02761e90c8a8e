/*
 * A WPF popup that shows one SEM idea as a source column and an editable target column, covering
 * title, description, show URL, target URL and show mode, and puts a validation status icon beside
 * each target field. SetValue fills both columns and stores the sourceIdea and targetIdea state
 * that the rest of the control reads, so it must run before editing or validation. SetTarPlanId
 * schedules SetCopyStauts on the UI thread to validate targetIdea. The edit dialog replaces
 * targetIdea and validates it again. GetValue, which ResultFilter also uses, rebuilds an IdeaEdit
 * from the target text blocks, and SetPublisState shows the publish outcome.
 */
using Prilarix.LanmeNia;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;

using Prilarix.HuiChuan.Client.Controls.Modules.CopySEMIdeaEditor;

using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common.Extensions;
using Prilarix.Common;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopySEMIdea : UserControlPopup, IResultFilter<IdeaEdit>
    {
        /// <summary>
        /// Starts true in the constructor and follows the publish checkbox once a target account is
        /// set.
        /// </summary>
        public bool IsPublishChecked { get; set; }
        /// <summary>
        /// Set to true by SetPublisState on a Sucessed or Warn outcome and never reset in this
        /// class.
        /// </summary>
        public bool IsPublish { get; set; }

        /// <summary>
        /// Raised at the end of SetValue, after sourceIdea and targetIdea have been stored.
        /// </summary>
        public event Action CompleteEvent;
        public ModuleCopySEMIdea()
        {
            // Created once and reused, so each GetValue call reports through this same Result
            // instance.
            Result = new Result<IdeaEdit>();

            InitializeComponent();

            // Expanding and collapsing both run one handler, which reads IsExpanded to decide the
            // child panel's state.
            Expander_SEMIdea.Expanded += Expander_SEMIdea_CheckedChanged;
            Expander_SEMIdea.Collapsed += Expander_SEMIdea_CheckedChanged;

            // All five edit buttons open the same dialog, which edits the whole idea whatever
            // field's button was pressed.
            this.JwButton_Edit_SEMIdeaTitle.Click += JwButton_Edit_Click;
            this.JwButton_Edit_Desc.Click += JwButton_Edit_Click;
            this.JwButton_Edit_ShowUrl.Click += JwButton_Edit_Click;
            this.JwButton_Edit_TargetUrl.Click += JwButton_Edit_Click;
            this.JwButton_Edit_ShowMode.Click += JwButton_Edit_Click;
            this.JwCheckBox_SEMIdea.Unchecked += JwCheckBox_SEMIdea_CheckedChanged;
            this.JwCheckBox_SEMIdea.Checked += JwCheckBox_SEMIdea_CheckedChanged;
            this.IsPublishChecked = true;
        }

        /// <summary>
        /// Does nothing while TarAccountId is zero or negative. Otherwise the status icons, the
        /// publish text and the edit buttons are shown or hidden together with the checkbox.
        /// </summary>
        private void JwCheckBox_SEMIdea_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (this.TarAccountId <= 0)
                return;

            // IsChecked is nullable, so an indeterminate checkbox counts as unchecked.
            var check = JwCheckBox_SEMIdea.IsChecked.GetValueOrDefault();
            this.IsPublishChecked = check;

            var state_vis = Visibility.Visible;

            if (!check)
                state_vis = Visibility.Collapsed;

            this.Image_State_Desc.Visibility = state_vis;
            this.Image_State_ShowUrl.Visibility = state_vis;
            this.Image_State_TargetUrl.Visibility = state_vis;
            this.Image_State_ShowMode.Visibility = state_vis;
            this.Image_State_IdeaTitle.Visibility = state_vis;
            
            JwTextBlock_Publish_SEMIdeaTitle.Visibility = state_vis;
            ButtonEditEnabled(check);
        }

        private void Expander_SEMIdea_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // The child panel is the inverse of the expander: it is hidden while expanded and
            // shown while collapsed.
            if (Expander_SEMIdea.IsExpanded)
                StackPanel_Child.Visibility = Visibility.Collapsed;
            else
                StackPanel_Child.Visibility = Visibility.Visible;
        }

        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The editor is scoped to the target account and opens at a fixed size of 486 by
                // 500.
                var dlg = new Prilarix.HuiChuan.Client.Controls.Modules.CopySEMIdeaEditor.TitleEditor(TarAccountId)
                {
                    Width = 486,
                    Height = 500,
                };
                // The dialog starts from the current targetIdea, which SetValue fills.
                dlg.SetValue(targetIdea);

                // Only a confirmed dialog replaces targetIdea and refreshes the five target text
                // blocks. Cancelling leaves both unchanged.
                if (ShellWindow.PopupShowDialog("修改创意", dlg, Window.GetWindow(this)))
                {
                    targetIdea = dlg.Result.Data;
                    JwTextBlock_Target_SEMIdeaTitle.Text = targetIdea.Content.Title;
                    JwTextBlock_Target_Desc.Text = targetIdea.Content.Desctext;
                    JwTextBlock_Target_ShowUrl.Text = targetIdea.Content.ShowUrl;
                    JwTextBlock_Target_TargetUrl.Text = targetIdea.Content.TargetUrl;
                    JwTextBlock_Target_ShowMode.Text = ((EShowMode)targetIdea.ShowMode).GetAttachBinderData();
                    
                    // Runs all status checks again on the edited values, so the icons match what
                    // is now shown.
                    SetCopyStauts(targetIdea.IdeaId.Value);
                }

            }
            catch (Exception ex)
            {
                // Any failure in the dialog or the refresh is logged and swallowed, and the
                // previous target values stay in place.
                Log.Error("复制创新 修改 异常", ex);
            }
        }
        /// <summary>
        /// 选择方案
        /// </summary>
        /// <param name="planId"></param>
        internal void SetTarPlanId(long planId)
        {
            // Choosing a plan shows the edit buttons again, even after a finished publish hid
            // them.
            ButtonEditEnabled(true);
            this.TarPlanId = planId;
            // The pool-thread work only posts SetIdeaValue back to the UI thread, because the
            // validation writes to controls.
            ThreadPoolHelper.Work(this.SetTarIdeaEditor,"SetTarPlanId");
        }
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            // The update is posted through InvokeHelper, so any thread may call this. Sucessed and
            // Warn replace the caller's description with fixed text, mark the idea published and
            // lock editing. Falied keeps the caller's description, and every other state clears
            // the text.
            InvokeHelper.BeginInvoke(() =>
            {
                string txt = string.Empty;
                // Black is the fallback colour for the Warn and default cases.
                System.Windows.Media.Brush foreB = new SolidColorBrush(Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        txt = "发布完成";
                        foreB = new SolidColorBrush(Colors.Green);
                        IsPublish = true;
                        des = "创意已成功发布到账户,如需继续发布请重建或新建相同账户下的方案";
                        this.JwCheckBox_SEMIdea.IsEnabled = false;
                        ButtonEditEnabled(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        txt = "发布成功";
                        foreB = new SolidColorBrush(Colors.Black);
                        des = "创意上传时报警告 操作人可自行处理警告";
                        this.JwCheckBox_SEMIdea.IsEnabled = false;
                        ButtonEditEnabled(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        txt = "发布失败";
                        foreB = new SolidColorBrush(Colors.Red);
                        break;
                    default:
                        txt = "";
                        break;
                }

                this.JwTextBlock_Publish_SEMIdeaTitle.Foreground = foreB;
                this.JwTextBlock_Publish_SEMIdeaTitle.Text = txt;
                // The state is kept in Tag so it can be read back from the control later.
                this.JwTextBlock_Publish_SEMIdeaTitle.Tag = state;
                this.JwTextBlock_Publish_SEMIdeaTitle.ToolTip = des;
            }, JwTextBlock_Publish_SEMIdeaTitle, true);
        }
        /// <summary>
        /// 检验 设置 状态
        /// </summary>
        private void SetCopyStauts(long id)
        {
            // The title row is not validated. An existing id (greater than 0) gives Warn with a
            // note that editing adds a new idea, and an id of 0 or less gives Sucessed. For
            // example, id 42 shows the warning icon.
            var state = ECopyLocalStatus.None;
            var message = string.Empty;
            if (id > 0)
            {
                state = ECopyLocalStatus.Warn;
                message = "编辑创意将新增创意!";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            SetLocalState(Image_State_IdeaTitle, state, message);
            // Each remaining field goes through ValidColumn: a non-null result is a failure
            // carrying its message, and null is a pass. The message is cleared first so a failure
            // text cannot leak into the next row.
            message = string.Empty;
            var validResult = SEMIdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Desctext, targetIdea.Content.Desctext, null);
            if (validResult != null)
            {
                state = ECopyLocalStatus.Falied;
                message = validResult.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            SetLocalState(Image_State_Desc, state, message);
            message = string.Empty;
            // The URL checks pass TarAccountId as context, while the description and show-mode
            // checks pass null.
            validResult = SEMIdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Showurl, targetIdea.Content.ShowUrl, this.TarAccountId);
            if (validResult != null)
            {
                state = ECopyLocalStatus.Falied;
                message = validResult.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            SetLocalState(Image_State_ShowUrl, state, message);
            message = string.Empty;
            validResult = SEMIdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.Targeturl, targetIdea.Content.TargetUrl, this.TarAccountId);
            if (validResult != null)
            {
                state = ECopyLocalStatus.Falied;
                message = validResult.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            SetLocalState(Image_State_TargetUrl, state, message);
            message = string.Empty;
            validResult = SEMIdeaValid.ValidColumn(Prilarix.Data.V3.HuiChuan.SEMIdeaEditor.ShowMode, targetIdea.ShowMode, null);
            if (validResult != null)
            {
                state = ECopyLocalStatus.Falied;
                message = validResult.Message;
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            SetLocalState(Image_State_ShowMode, state, message);
        }

        private void ButtonEditEnabled(bool flag)
        {
            // Hidden rather than Collapsed keeps the buttons' space, so the columns do not shift
            // when editing is locked.
            var vis = flag ? Visibility.Visible : Visibility.Hidden;
            this.JwButton_Edit_SEMIdeaTitle.Visibility = vis;
            this.JwButton_Edit_Desc.Visibility = vis;
            this.JwButton_Edit_ShowUrl.Visibility = vis;
            this.JwButton_Edit_TargetUrl.Visibility = vis;
            this.JwButton_Edit_ShowMode.Visibility = vis;
        }

        /// <summary>
        /// When it differs from TarAccountId, SetValue replaces both URLs with the target account's
        /// site URL.
        /// </summary>
        public long SourceAccountId { get; set; }

        public long TarAccountId { get; set; }

        public long TarGroupId { get; set; }

        public long SourcePlanId { get; set; }

        public long TarPlanId { get; set; }

        public long SourceIdeaId { get; set; }

        public long TarIdeaId { get; set; }



        #region 检查编辑相关业务属性
        public string SourceSEMIdeaTitle { get; set; }

        public string SourceSEMIdeaShowUrl { get; set; }

        public string SourceSEMIdeaTargetUrl { get; set; }

        public int SourceSEMIdeaShowMode { get; set; }

        public string SourceSEMIdeaDesc { get; set; }

        public Result<IdeaEdit> Result { get; private set; }
        /// <summary>
        /// Reads the displayed target text instead of targetIdea, so exactly what is on screen is
        /// returned. The IdeaId is not carried over.
        /// </summary>
        public Result<IdeaEdit> GetValue()
        {
            var idea = new IdeaEdit() { Content = new QuaveNor.Feed.Lanmenia.Model.IdeaContent() };
            idea.Content.Title = this.JwTextBlock_Target_SEMIdeaTitle.Text;
            idea.Content.Desctext = this.JwTextBlock_Target_Desc.Text;
            idea.Content.ShowUrl = this.JwTextBlock_Target_ShowUrl.Text;
            idea.Content.TargetUrl = this.JwTextBlock_Target_TargetUrl.Text;
            var showmode = this.JwTextBlock_Target_ShowMode.Text;
            // The display text is mapped back to a number: "显示域名" gives 1 and "显示URL" gives 2. Any
            // other text leaves ShowMode unset.
            switch (showmode)
            {
                case "显示域名":
                    idea.ShowMode = 1;
                    break;
                case "显示URL":
                    idea.ShowMode = 2;
                    break;
            }
            // Style is given this fixed value whatever the input was.
            idea.Style = 10000;
            return this.Result.Success(idea);
        }

        public void SetValue(IdeaEdit data)
        {
            // An empty title, like an empty description below, leaves its text blocks hidden and
            // holding their previous text.
            if (!string.IsNullOrEmpty(data.Content.Title))
            {
                JwTextBlock_Source_SEMIdeaTitle.Text = data.Content.Title;
                JwTextBlock_Target_SEMIdeaTitle.Text = data.Content.Title;
                this.JwTextBlock_Source_SEMIdeaTitle.Visibility = Visibility.Visible;
                this.JwTextBlock_Target_SEMIdeaTitle.Visibility = Visibility.Visible;
            }

            if (!string.IsNullOrEmpty(data.Content.Desctext))
            {
                JwTextBlock_Source_Desc.Text = data.Content.Desctext;
                JwTextBlock_Target_Desc.Text = data.Content.Desctext;
                this.JwTextBlock_Source_Desc.Visibility = Visibility.Visible;
                this.JwTextBlock_Target_Desc.Visibility = Visibility.Visible;
            }
            var showUrl = string.Empty;
            showUrl = data.Content.ShowUrl;
            if (this.SourceAccountId != this.TarAccountId)
            {
                showUrl = Account.Select(Account.SiteUrl).ExecuteScalar(Helper.DBKeyHelper.GetDBIndex(this.TarAccountId)).ToString();
                if (showUrl.StartsWith("http://") || showUrl.StartsWith("https://"))
                {
                    showUrl = showUrl.Replace("http://", "");
                    showUrl = showUrl.Replace("https://", "");
                    showUrl = showUrl.TrimEnd('/');
                }

            }
            if (!string.IsNullOrEmpty(showUrl))
            {
                // The source column keeps the original URL, while the target column shows the
                // adjusted one.
                JwTextBlock_Source_ShowUrl.Text = data.Content.ShowUrl;
                JwTextBlock_Target_ShowUrl.Text = showUrl;
                this.JwTextBlock_Source_ShowUrl.Visibility = Visibility.Visible;
                this.JwTextBlock_Target_ShowUrl.Visibility = Visibility.Visible;
            }
            var targetUrl = string.Empty;
            targetUrl = data.Content.TargetUrl;
            // The target URL also takes the site URL for a cross-account copy, but it keeps its
            // scheme and slashes.
            if (this.SourceAccountId != this.TarAccountId)
            {
                targetUrl = Account.Select(Account.SiteUrl).ExecuteScalar(Helper.DBKeyHelper.GetDBIndex(this.TarAccountId)).ToString();
            }
            if (!string.IsNullOrEmpty(targetUrl))
            {
                JwTextBlock_Source_TargetUrl.Text = data.Content.TargetUrl;
                JwTextBlock_Target_TargetUrl.Text = targetUrl;
                this.JwTextBlock_Source_TargetUrl.Visibility = Visibility.Visible;
                this.JwTextBlock_Target_TargetUrl.Visibility = Visibility.Visible;
            }
            if (data.ShowMode.HasValue)
            {
                JwTextBlock_Source_ShowMode.Text = ((EShowMode)data.ShowMode.Value).GetAttachBinderData();
                JwTextBlock_Target_ShowMode.Text = ((EShowMode)data.ShowMode.Value).GetAttachBinderData();
                this.JwTextBlock_Source_ShowMode.Visibility = Visibility.Visible;
                this.JwTextBlock_Target_ShowMode.Visibility = Visibility.Visible;
            }
            // These four rows are shown even when their values were empty.
            DockPanel_ShowUrl.Visibility = Visibility.Visible;
            DockPanel_TargetUrl.Visibility = Visibility.Visible;
            DockPanel_ShowMode.Visibility = Visibility.Visible;
            DockPanel_Desc.Visibility = Visibility.Visible;
            // targetIdea gets the adjusted URLs, so validation and the editor work on what the
            // target column displays. sourceIdea keeps the incoming values.
            this.targetIdea = data.Copy();
            this.targetIdea.Content.ShowUrl = showUrl;
            this.targetIdea.Content.TargetUrl = targetUrl;
            this.sourceIdea = data.Copy();
            this.CompleteEvent?.Invoke();
        }
        /// <summary>
        /// The popup's result is the current GetValue snapshot of the target column.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion

        #region 匹配渲染相关业务属性

        private IdeaEdit sourceIdea;

        private IdeaEdit targetIdea;

        public void SetLocalState(Image stateControl, ECopyLocalStatus state, string des = "")
        {
            // Sucessed always replaces the description with "校验通过". Warn and Falied keep the
            // caller's text. Any other state keeps the current image but still shows the icon and
            // records the state.
            switch (state)
            {
                case ECopyLocalStatus.Sucessed:
                    des = "校验通过";
                    stateControl.Source = ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    stateControl.Source = ImageWarnBrush;
                    break;
                case ECopyLocalStatus.Falied:
                    stateControl.Source = ImageErroBrush;
                    break;
            }
            stateControl.Visibility = Visibility.Visible;
            stateControl.Tag = state;
            stateControl.ToolTip = des;
        }

        private void SetTarIdeaEditor()
        {
            // Posts the validation to the UI thread, because it sets image sources and tooltips.
            InvokeHelper.BeginInvoke(this.SetIdeaValue, this, true);
        }

        private void SetIdeaValue()
        {
            // Validates the targetIdea stored by SetValue, so this needs SetValue to have run
            // first.
            SetCopyStauts(targetIdea.IdeaId.Value);
        }
        #endregion
    }
}
