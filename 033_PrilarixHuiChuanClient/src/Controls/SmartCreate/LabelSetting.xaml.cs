/*
 * Provides a drawer popup where a label setting for a smart-create idea is entered or edited, then
 * stored in the shared PreviewItemData.IdeaCommonData dictionary, keyed by setting name.
 * SetValue(data) fills the inputs from an existing model for editing, while the parameterless
 * SetValue only loads the interest options for a new setting. GetValue reads the inputs into a
 * fresh model, validates it and makes it the current DataIn. The submit handler calls GetValue,
 * then adds or renames the dictionary entry, raises ItemChanged and can also save the model as a
 * template. SmartCreateTemp is a separate serializable grid row for stored templates, keyed by its
 * template name.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using QuaveNor.Feed.Lanmenia;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// 标签设置
    /// </summary>
    public partial class LabelSetting : SmartCreateControlPopup, Prilarix.HuiChuan.Client.Controls.IResultFilter<SmartCreateIdeaCommonModel>
    {
        /// <summary>
        /// 属性数据
        /// </summary>
        private SmartCreateIdeaCommonModel DataIn = new SmartCreateIdeaCommonModel();

        /// <summary>
        /// Its IdeaCommonModel edit flag is cleared when an edit is submitted.
        /// </summary>
        public ModelLevel ModelLevel { get; set; }

        /// <summary>
        /// 账户和账户
        /// </summary>
        private Dictionary<long, string> AccountDic = new Dictionary<long, string>();

        /// <summary>
        /// 旧模版
        /// </summary>
        private string OldTemplateName = "";

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="accDic"></param>
        public LabelSetting(Dictionary<long, string> accDic)
        {
            AccountDic = accDic;
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            this.JwButton_Submit.Click += JwButton_Submit_Click;
            this.JwButton_Cancle.Click += JwButton_Cancle_Click;
            // Routes paste into the tag box through CopyCommandPreHandler so that pasted text is
            // reformatted instead of inserted as is.
            DataObject.AddPastingHandler(JwTextBox_Tag, CopyCommandPreHandler);
        }

        /// <summary>
        /// 复制内容
        /// </summary>
        private void CopyCommandPreHandler(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                if (!e.DataObject.GetDataPresent(typeof(string))) return;
                var text = (string)e.SourceDataObject.GetData(typeof(string));
                if (string.IsNullOrEmpty(text)) return;
                // Splitting on spaces and dropping blank pieces turns "a  b c" into "a\r\nb\r\nc",
                // one tag per line, which matches the newline split in GetValue; tabs and line
                // breaks inside a piece are kept.
                var list = text.Split(' ').ToList();
                list.RemoveAll(t => string.IsNullOrEmpty(t.Trim()));
                var str = string.Join("\r\n", list);
                // The text goes to the end of the box, not to the caret, and canceling the command
                // stops the default paste from inserting it a second time.
                JwTextBox_Tag.AppendText(str);
                e.CancelCommand();
            }
            catch (Exception ex)
            {

                LogOut.Error("CopyCommandPreHandler", ex);
            }
        }

        /// <summary>
        /// 点击取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {

                LogOut.Error("JwButton_Cancle_Click", ex);
            }
        }

        /// <summary>
        /// 点击提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            string settingName = "";
            try
            {

                var result = GetValue();
                // A failed result shows its first failure message, or a generic one when it has
                // none, and execution still reaches the Data check below.
                if (result.State != ResultState.Success)
                {
                    ShowErrorMsg.Visibility = Visibility.Visible;
                    var failStr = "获取输入项失败";
                    if (result.Fails != null && result.Fails.Length > 0)
                    {
                        failStr = result.Fails[0].Message;
                    }
                    ShowErrorMsg.Content = failStr;
                }
                if (result == null || result.Data == null) return;
                if (DataIn.Edit == true)
                {
                    // A rename is rejected only when the new name is already a key; keeping the
                    // same name passes even though that name is in the dictionary.
                    if (DataIn.TemplateName != OldTemplateName && PreviewItemData.IdeaCommonData.ContainsKey(DataIn.TemplateName))
                    {
                        ShowErrorMsg.Visibility = Visibility.Visible;
                        ShowErrorMsg.Content = "名称相同:设置修改失败";
                        return;
                    }
                    DataIn.Edit = false;
                    ModelLevel.IdeaCommonModel.Edit = false;
                    settingName = DataIn.TemplateName;
                    // The entry under the name loaded in SetValue is removed first. Then the data
                    // is stored under the current name, which lets an edit rename a setting. A
                    // name already used by another setting is rejected above.
                    PreviewItemData.ItemDelete(OldTemplateName, EDistributionLevel.IdeaCommon, null);
                    PreviewItemData.IdeaCommonData[settingName] = DataIn;
                    PreviewItemData.ItemChanged(settingName, EDistributionLevel.IdeaCommon, null);
                    ShowErrorMsg.Visibility = Visibility.Collapsed;
                    mJwDrawer.Close();
                }
                else
                {
                    // TagName.Text is used as typed, and it replaces the trimmed name that
                    // GetValue put in DataIn.TemplateName.
                    if (!string.IsNullOrEmpty(TagName.Text))
                    {
                        settingName = TagName.Text;
                    }
                    else
                    {
                        // With IdeaCommonCount at 3 the name becomes "标签3" and the counter moves
                        // to 4; the counter advances even if that name then turns out to be taken.
                        settingName = "标签" + PreviewItemData.IdeaCommonCount;
                        PreviewItemData.IdeaCommonCount++;
                    }
                    DataIn.TemplateName = settingName;
                    if (!PreviewItemData.IdeaCommonData.ContainsKey(settingName))
                    {
                        PreviewItemData.IdeaCommonData.Add(settingName, DataIn);
                        PreviewItemData.ItemChanged(settingName, EDistributionLevel.IdeaCommon);
                        ShowErrorMsg.Visibility = Visibility.Collapsed;
                        mJwDrawer.Close();
                    }
                    else
                    {
                        ShowErrorMsg.Visibility = Visibility.Visible;
                        ShowErrorMsg.Content = "名称相同:设置添加失败";
                    }
                }
                // Reached after a successful edit and after either outcome of an add; it saves the
                // current DataIn as JSON under its template name.
                if (JwCheckBox_Temp.IsChecked == true)
                {
                    SmartCreateManager.SaveSmartCreateTemp(null, EDistributionLevel.IdeaCommon, MyJson.SerializeObject(DataIn), DataIn.TemplateName);
                }
            }
            catch (Exception ex)
            {

                LogOut.Error("标签设置:点击提交", ex);
            }
        }

        /// <summary>
        /// GetValue builds its failure and success returns through this instance's Fail and Success
        /// calls.
        /// </summary>
        public Result<SmartCreateIdeaCommonModel> Result { get; private set; } = new Result<SmartCreateIdeaCommonModel>();

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreateIdeaCommonModel> GetValue()
        {
            // Starts as true; the checks below set it to false only when exactly one of the
            // interest list and the tag list is empty.
            bool temp = true;
            var IdeaItemizeLis = new List<string>();
            var IdeaLabelLis = new List<string>();
            var Value = new SmartCreateIdeaCommonModel();
            var ClickLink = TextBox_ClickLink.Text.Trim();
            Value.ClickLink = ClickLink;

            var ExposureLink = TextBox_ExposureLink.Text.Trim();
            Value.ExposureLink = ExposureLink;
            // Index 0 maps to Normal, and any other index, including -1 when nothing is selected,
            // maps to DeepExplore.
            var Itemindex = JwGroupBox_ShowMode.SelectedIndex;
            Value.ShowMode = Itemindex == 0 ? EShowMode.Normal : EShowMode.DeepExplore;

            var InterestList = JwComboBox_Interest.GetValue();
            // On a failed interest lookup the first failure is shown and returned, so the rest of
            // the input is not read.
            if (InterestList.State == ResultState.Fail)
            {
                ShowErrorMsg.Content = InterestList.Fails[0].Message.ToString();
                return Result.Fail(InterestList.Fails[0]);
            }
            if (InterestList.Data.Count > 0)
            {
                foreach (var item in InterestList.Data)
                {
                    IdeaItemizeLis.Add(item.Key);
                }
            }

            string temp1 = JwTextBox_Tag.Text.Trim();
            if (temp1 != "")
            {
                // Removing carriage returns before splitting on newlines handles both \r\n and \n
                // line ends; blank lines inside the text stay as empty tags, so "a\n\nb" gives
                // "a", "" and "b".
                temp1 = temp1.Replace("\r", string.Empty);
                var list = temp1.Split('\n');
                IdeaLabelLis.AddRange(list);

            }
            if (IdeaItemizeLis.Count > 0 && IdeaLabelLis.Count > 0 || IdeaItemizeLis.Count == 0 && IdeaLabelLis.Count == 0)
            {
                temp = true;
            }
            else if (IdeaItemizeLis.Count > 0 && IdeaLabelLis.Count == 0 || IdeaItemizeLis.Count == 0 && IdeaLabelLis.Count > 0)
            {
                temp = false;
            }
            if (temp)
            {
                ShowErrorMsg.Content = "";
                Value.IdeaItemize = IdeaItemizeLis.ToArray();
                Value.IdeaLabel = IdeaLabelLis.ToArray();
            }
            else
            {
                ShowErrorMsg.Content = "意向和标签,请勿为空";
                // Unlike the other failures, this path returns null rather than a failed result,
                // and DataIn keeps its previous model.
                return null;
            }

            var TemplateNameStr = TagName.Text.Trim();
            Value.TemplateName = TemplateNameStr;
            var CommonSource = JwTextBox_CommonSource.Text.Trim();
            var length = CommonSource.Length;
            // The length is counted in characters after trimming, so each Chinese character counts
            // as one; an empty source fails, as does one of 21 characters.
            if (length < 1 || length > 20) return Result.Fail("通用来源字符数1~20个，一个汉字算一个字符");
            Value.CommonSource = CommonSource;
            // The edit flag carries over from the previous DataIn, and the new model then replaces
            // DataIn; submit stores this new model.
            Value.Edit = DataIn.Edit;
            DataIn = Value;
            return this.Result.Success(Value);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateIdeaCommonModel data)
        {
            // The passed model is kept by reference, and a later GetValue points DataIn at a new
            // model rather than changing this one.
            DataIn = data;
            OldTemplateName = DataIn.TemplateName;
            TagName.Text = DataIn.TemplateName;
            TextBox_ClickLink.Text = DataIn.ClickLink;
            TextBox_ExposureLink.Text = DataIn.ExposureLink;
            // Normal selects key 1 and any other mode selects key 2.
            var ShowMode = DataIn.ShowMode == EShowMode.Normal ? 1 : 2;
            JwGroupBox_ShowMode.SetSelectedByKey(ShowMode);
            // The interest options are loaded for the first account before the saved selection is
            // applied.
            JwComboBox_Interest.InitIdeaDataList(AccountDic.Keys.FirstOrDefault());
            JwComboBox_Interest.SetValue(DataIn.IdeaItemize.ToList());
            if (DataIn.IdeaLabel != null)
            {


                // Tags are joined with \r\n and have no line end after the last one, so {"a","b"}
                // becomes "a\r\nb", which GetValue splits back into the same two tags; the text is
                // appended to whatever the box already holds.
                for (int i = 0; i < DataIn.IdeaLabel.Length; i++)
                {
                    if (i < DataIn.IdeaLabel.Length - 1)
                    {
                        JwTextBox_Tag.Text += DataIn.IdeaLabel[i] + "\r\n";
                    }
                    else
                    {
                        JwTextBox_Tag.Text += DataIn.IdeaLabel[i];

                    }

                }
            }
            JwTextBox_CommonSource.Text = DataIn.CommonSource;

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void SetValue()
        {
            // Used for a new setting: only the interest options are loaded, from the first account
            // key, and the other inputs keep their current content.
            JwComboBox_Interest.InitIdeaDataList(AccountDic.Keys.FirstOrDefault());

        }

        /// <summary>
        /// Produces the filter result by running the same read and validation as submit, which also
        /// replaces DataIn and can return null.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
    /// <summary>
    /// 创意临时数据
    /// </summary>
    [Serializable]
    public class SmartCreateTemp : IJwDataGridItem, System.ComponentModel.INotifyPropertyChanged
    {
        public long? AccountId { get; set; }
        public string AddTemplateTime { get; set; }
        public string Data { get; set; }
        public ETempType TempType { get; set; }
        public string TemplateName { get; set; }
        public EDistributionLevel DistributionLevel { get; set; }

        /// <summary>
        /// Only this property raises PropertyChanged, so a bound grid sees selection changes but
        /// not changes to the other properties.
        /// </summary>
        public bool ProSelected { get => _proSelected; set { _proSelected = value; NotifyPropertyChanged("ProSelected"); } }
        public bool RowIsMouseOver { get; set; }
        public bool RowIsDisabled { get; set; }
        public bool RowIsSummary { get; set; }
        private bool _proSelected;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string data)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(data));
            }
        }

        /// <summary>
        /// The template name serves as the row key, so two rows with the same name share a key.
        /// </summary>
        public string GetKey()
        {
            return this.TemplateName;
        }
    }


}
