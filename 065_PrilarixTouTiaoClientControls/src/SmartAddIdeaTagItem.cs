/*
 * Provides a drawer form for adding or editing one creative tag set: a name, source, app name,
 * comment and download options, an optional industry, keywords and, for AD_v3 campaigns, a dynamic
 * creative switch. SetValue() sets the switch's visibility, and SetValue(string) loads an existing
 * set and switches to edit mode. The submit handler packs the inputs into SmartAddIdeaTagData. It
 * then either stores the set in the shared SmartAddPreviewItemData.IdeaTagData under its name, or,
 * when IsSubmitEdit is set, sends it as JSON to the preview item. ModuleSmartAddRule and mJwDrawer
 * must be assigned before the form is loaded or submitted, because both handlers read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using QuaveNor.Toutiao;
using log4net;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Windows.Controls.Primitives;
using Prilarix.Data.V3.Toutiao;
using Prilarix.ExControl;
using Prilarix.Data.V3.Ellanix;
using Prilarix.TouTiao.Client.Controls.Target;

namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// SmartAddIdeaTag.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddIdeaTagItem : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Holds the set being built; SetValue(string) replaces it with the stored set or the
        /// deserialized rule data, and submit writes every input into it before storing it.
        /// </summary>
        private SmartAddIdeaTagData SmartAddIdeaTagData = new SmartAddIdeaTagData();

        /// <summary>
        /// Returned by GetValue. Submit overwrites it with the raw name box text, so after a submit
        /// with an empty box it is the empty string, not the generated default name.
        /// </summary>
        private string IdeaTagName = Client.SmartAdd.SmartAdds.v_SmallTitle;



        /// <summary>
        /// 是否提交编辑
        /// </summary>
        public bool IsSubmitEdit = false;

        /// <summary>
        /// Set by the industry picker or by SetValue(string), and cleared by the delete button;
        /// submit stores it only when it is above zero.
        /// </summary>
        public long? ThirdIndustryId { get; set; }

        /// <summary>
        /// true 编辑   false 新增
        /// </summary>
        public bool IsEdit = false;
        /// <summary>
        /// 编辑时  获取原始数据
        /// </summary>
        public string oldIdeaTagName;

        /// <summary>
        /// Supplies GroupType, AccountId, Data and DicAccounts to the load, submit and picker code,
        /// so it must be set first.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule { get; set; } 

        /// <summary>
        /// Closed by cancel and by a successful submit; only the cancel path guards the close with
        /// a try/catch.
        /// </summary>
        public JwDrawer mJwDrawer { get; set; }


        /// <summary>
        /// InitializeComponent must run before Init, since Init subscribes to buttons that the XAML
        /// creates.
        /// </summary>
        public SmartAddIdeaTagItem()
        {
            this.SmartAddIdeaTagData = new SmartAddIdeaTagData();
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.JwButton_Submit.Click += this.JwButton_Submit_Click;
            this.JwButton_Cancle.Click += this.JwButton_Cancle_Click;
            this.JwButton_Select.Click += this.JwButton_Select_Click;
            this.JwButton_Delete.Click += this.JwButton_Delete_Click;
        }

        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.mJwDrawer.Close();
            }
            catch (Exception ex)
            {

                Log.Error("关闭抽屉失败", ex);
            }
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // Every field is copied before validation, so a rejected duplicate name still leaves
            // these values on SmartAddIdeaTagData.
            SmartAddIdeaTagData.Source = this.JwTextBox_Source.Text;
            SmartAddIdeaTagData.AppName = this.JwTextBox_AppName.Text;
            SmartAddIdeaTagData.IsCommentDisable = GroupBox_IsCommentDisable.GetSelectedKey<int>();
            SmartAddIdeaTagData.AdDownloadStatus = GroupBox_IsVideo.GetSelectedKey<int>();
            // Non-positive IDs count as "no industry": null, 0 or -5 store null, while 123 stores
            // 123.
            SmartAddIdeaTagData.ThirdIndustryId = ThirdIndustryId == null || ThirdIndustryId <= 0 ? null : ThirdIndustryId;

            Models.Result<List<string>> data = this.CustomInput_IdeaTag.GetValue();
            // Keywords are taken from the input; an empty input clears the AdKeywords of the set.
            this.SmartAddIdeaTagData.AdKeywords = data.Data != null && data.Data.Count > 0 ? data.Data.ToArray() : null;
            // The dynamic creative switch is only set for AD_v3 campaigns: option 1 turns it on,
            // any other option turns it off.
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.AD_v3)
            {
                this.SmartAddIdeaTagData.DynamicCreativeSwitch = this.GroupBox_DynamicCreativeSwitch.GetSelectedKey<int>() == 1 ? new EDynamicCreativeSwitch[] { EDynamicCreativeSwitch.Idea } : null;
            }
            #region 创意标签
            this.IdeaTagName = this.JwTextBox_Name.Text;
            if (!string.IsNullOrEmpty(this.IdeaTagName))
            {
                this.SmartAddIdeaTagData.IdeaTagName = this.IdeaTagName;
            }
            else
            {
                // An empty name gets a numbered default from the current count; with 2 sets
                // stored, the name becomes v_SmallTitle followed by "3". If that name is already
                // taken, the duplicate check below rejects it.
                this.SmartAddIdeaTagData.IdeaTagName = string.Concat(Client.SmartAdd.SmartAdds.v_SmallTitle, (SmartAddPreviewItemData.IdeaTagData.Count + 1).ToString());
            }
            #endregion





            // Without IsSubmitEdit the set lives in the shared name-keyed collection; with it, the
            // change goes to the preview item instead.
            if (!this.IsSubmitEdit)
            {

                // A duplicate name is rejected when adding or renaming; in edit mode the same name
                // simply overwrites its own entry.
                if (SmartAddPreviewItemData.IdeaTagData.ContainsKey(this.SmartAddIdeaTagData.IdeaTagName) && (!this.IsEdit || this.oldIdeaTagName != this.SmartAddIdeaTagData.IdeaTagName))
                {
                    // Returning here keeps the drawer open with the message shown, and nothing is
                    // stored.
                    this.SetError("已经存在相同名称的创意标签");
                    return;
                }

                if (this.IsEdit)
                {
                    if (this.oldIdeaTagName != this.SmartAddIdeaTagData.IdeaTagName)
                    {
                        // On a rename, the old key is removed first so the set is not left under
                        // both names.
                        SmartAddPreviewItemData.IdeaTagData.Remove(this.oldIdeaTagName);
                    }
                    // Indexer assignment inserts the set or overwrites the entry already held
                    // under that name.
                    SmartAddPreviewItemData.IdeaTagData[this.SmartAddIdeaTagData.IdeaTagName] = this.SmartAddIdeaTagData;
                }
                else
                {
                    SmartAddPreviewItemData.IdeaTagData[this.SmartAddIdeaTagData.IdeaTagName] = this.SmartAddIdeaTagData;
                }
            }
            else
            {
                // Passes the name the set was loaded under, not the new one, together with the set
                // serialized to JSON.
                SmartAddPreviewItemData.SmartAddPreviewItem.EditPreviewItemChanged(this.ModuleSmartAddRule.AccountId,
                    this.oldIdeaTagName,
                    MyJson.SerializeObject(this.SmartAddIdeaTagData, ""),
                    EDistributionLevel.TagList);
            }

            // Saving as a template happens in addition to storing the set, and uses its final
            // name.
            if (this.JwCheckBox_Temp.IsChecked == true)
            {
                TrackingManager.ClickAsync(ETrackCode.SmartAdJianZhang, 1003000, Client.SmartAdd.SmartAdds.v_SmallTitle, "");
                SmartAddManager.SaveSmartAddTemp(EDistributionLevel.TagList,
                MyJson.SerializeObject(this.SmartAddIdeaTagData, ""),
                this.SmartAddIdeaTagData.IdeaTagName);
            }

            //设置广告配置自动定位
            SmartAddPreviewItemData.SmartAddPreviewItem.IdeaTagChanged();


            // Closing comes last, so any exception thrown above leaves the drawer open.
            this.mJwDrawer.Close();


        }

        /// <summary>
        /// 选择所属行业
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            // The picker is scoped to the rule's account.
            Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType.ThirdIndustryId popup = new Target.Control.IdeaType.ThirdIndustryId(this.ModuleSmartAddRule.AccountId);
            //弹出子窗口

            bool showResult = ShellWindow.PopupShowDialog(Client.SmartAdd.SmartAdds.v_IndustryID, popup, Window.GetWindow(this));
            // The current industry is kept unless the dialog returns true with a selection.
            if (showResult)
            {
                if (popup.Result.Data != null)
                {
                    this.ThirdIndustryId = popup.Result.Data.IndustryId;
                    this.JwTextBox_IdeaType.Text = popup.Result.Data.IndustryDesc;
                }
            }

        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Clears both the shown description and the ID, so the next submit stores no industry.
            this.JwTextBox_IdeaType.Text = "";
            this.ThirdIndustryId = null;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public Result<string> GetValue()
        {
            // Wraps the name kept from the last submit, or the default title if none has run.
            return this.Result.Success(this.IdeaTagName);
        }

        /// <summary>
        /// 筛选
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(string data) {
            // An empty name means "add": IsEdit stays false and the form keeps its blank inputs.
            if (string.IsNullOrEmpty(data)) {
                return;
            }


            if (this.IsSubmitEdit)
            {
                // In submit-edit mode the set is read from the rule's JSON data, and the argument
                // serves only as the name to show and pass back.
                this.SmartAddIdeaTagData = MyJson.Deserialize<SmartAddIdeaTagData>(this.ModuleSmartAddRule.Data);
            }
            else
            {
                this.SmartAddIdeaTagData = SmartAddPreviewItemData.IdeaTagData[data];
            }

            // Remembered so that submit can recognise a rename and look up or replace the old
            // entry.
            this.oldIdeaTagName = data;
            IsEdit = true;

            this.JwTextBox_Name.Text = data;
            this.JwTextBox_Source.Text = this.SmartAddIdeaTagData.Source;
            this.JwTextBox_AppName.Text = this.SmartAddIdeaTagData.AppName;
            this.GroupBox_IsCommentDisable.SetSelectedByKey(this.SmartAddIdeaTagData.IsCommentDisable);
            this.GroupBox_IsVideo.SetSelectedByKey(this.SmartAddIdeaTagData.AdDownloadStatus);

            // A null ID compares false here, so the industry lookup only runs for a positive ID.
            if (this.SmartAddIdeaTagData.ThirdIndustryId > 0)
            {
                // The description is fetched through the first account in DicAccounts, and the
                // first result supplies both the text and the ID.
                List<KeyValueUnionItem> list = MyOceanEngineSDK.IndustryId(ModuleSmartAddRule.DicAccounts.Keys.First(), this.SmartAddIdeaTagData.ThirdIndustryId);
                if (list != null && list.Count > 0)
                {
                    JwTextBox_IdeaType.Text = list[0].Value;
                    ThirdIndustryId = MyConvert.ToInt(list[0].Key);
                }
            }

            if (this.SmartAddIdeaTagData.AdKeywords != null && this.SmartAddIdeaTagData.AdKeywords.Length != 0)
            {
                this.CustomInput_IdeaTag.SetValue(this.SmartAddIdeaTagData.AdKeywords.ToList());
            }

            // Mirrors submit: any non-empty switch array selects option 1 and an empty or null one
            // selects option 0, only for AD_v3 campaigns.
            if (this.ModuleSmartAddRule.GroupType == ECampaignType.AD_v3)
            {

                if (this.SmartAddIdeaTagData.DynamicCreativeSwitch != null && this.SmartAddIdeaTagData.DynamicCreativeSwitch.Length != 0)
                {
                    this.GroupBox_DynamicCreativeSwitch.SetSelectedByKey(new int[] { 1 });
                }
                else
                {
                    this.GroupBox_DynamicCreativeSwitch.SetSelectedByKey(new int[] { 0 });
                }
            }
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetValue()
        {
            // Hides the dynamic creative switch outside AD_v3, matching submit, which reads that
            // switch only for AD_v3.
            this.GroupBox_DynamicCreativeSwitch.Visibility = this.ModuleSmartAddRule.GroupType == ECampaignType.AD_v3 ? Visibility.Visible : Visibility.Collapsed;

        }
        /// <summary>
        /// 设置错误
        /// </summary>
        /// <param name="error"></param>
        public void SetError(string error)
        {
            // Shows the message in the form's error label while the drawer stays open.
            this.JwLabel_Error.Visibility = Visibility.Visible;
            this.JwLabel_Error.Content = error;
        }

    }
}
