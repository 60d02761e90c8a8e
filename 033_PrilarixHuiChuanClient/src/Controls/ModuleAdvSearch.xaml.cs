/*
 * Three popup controls each collect user input and report it through a Result object: ResultFilter
 * calls GetValue, which returns Success with the collected data or Fail with a message. The
 * advanced search popup hands field reading to an embedded template editor. On submit, it passes
 * the validated template to a caller-supplied callback only when the second button was pressed.
 * The group selection popup builds a list of accounts followed by each account's groups, queried
 * per account, and returns the items selected at level 1. The deep conversion bid popup toggles
 * panels as its sub-controls change and packages the conversion choice, optional deep bid values
 * and the apply_All flag.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using System.Linq;
using QuaveNor.Feed.Lanmenia;
using System;
using Prilarix.Data.V3;
using System.Linq.Expressions;
using Prilarix.Data;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using MDBGroupList = Prilarix.Data.V3.Huichuan.GroupList;
using System.ComponentModel;
using ResultType = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 條件搜索
    /// </summary>
    public partial class ModuleAdvSearch : UserControlPopup, IResultFilter<MAdvSearchTemplateItem>
    {
        List<MSearchColumnType> SearchColumns { get; set; }
        string ModuleEnum { get; set; }
        /// <summary>
        /// Set by IniAdvSearch; it receives the validated template on the Extend1 path and null on
        /// plain submit.
        /// </summary>
        Action<MAdvSearchTemplateItem> FreshTemplate;
        /// <summary>
        /// Template being edited, or null when none was passed; it is forwarded unchanged to the
        /// embedded editor.
        /// </summary>
        MAdvSearchTemplateItem Editor;

        public ModuleAdvSearch()
        {
            InitializeComponent();
            ModuleEnum = string.Empty;
            // Captions are the width value and localized text joined by '|'; Submit carries the
            // search caption and Extend1 the search-and-save caption.
            SetButton(ButtonType.Submit, Define.Width + "|" + MHcSearchTemplate.Search.Description.LocTran());
            SetButton(ButtonType.Extend1, Define.Width + "|" + MHcSearchTemplate.SearchAndSave.Description.LocTran());
            ClickSubmit += ModuleAdvSearch_ClickSubmit;
        }

        /// <summary>
        /// 獲取范本的數據
        /// </summary>
        IResult ModuleAdvSearch_ClickSubmit(ButtonType buttonType, UserControlPopup controlPopup)
        {
            // Both buttons return the same Result instance; only Extend1 hands its Data to the
            // callback, so the plain path signals the caller with null.
            if (buttonType == ButtonType.Extend1)
            {
                FreshTemplate?.Invoke(this.Result.Data);
                return this.Result;
            }
            FreshTemplate?.Invoke(null);
            return this.Result;
        }

        /// <summary>
        /// One Result instance is kept for the control's lifetime; the submit handler returns this
        /// same object and reads its Data.
        /// </summary>
        public Result<MAdvSearchTemplateItem> Result { get; private set; } = new Result<MAdvSearchTemplateItem>();

        /// <summary>
        /// 條件檢驗，完成則Result.State == ResultType.Success，否則為None/Fail；當Fail時Result.Fails為錯誤信息
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<MAdvSearchTemplateItem> GetValue()
        {
            string Fails = string.Empty;
            // The embedded editor does the field reading and validation, given the current user id
            // and database, and reports problems through the out string; any non-empty text turns
            // the result into a failure carrying that text.
            var result = ExAdvSearchTemplate_Item.GetValue(out Fails, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.HuiChuan.DataBase);
            if (!string.IsNullOrEmpty(Fails))
            {
                return this.Result.Fail(Fails);
            }
            return this.Result.Success(result);
        }
        public void SetValue(MAdvSearchTemplateItem data)
        {

        }
        /// <summary>
        /// Call this before showing the popup: it stores the flag, columns, callback and editor
        /// template, then initializes the embedded editor with them. Until it runs, FreshTemplate
        /// is null and submit notifies no one.
        /// </summary>
        public void IniAdvSearch(string flag, List<MSearchColumnType> columns, Action<MAdvSearchTemplateItem> fresh, MAdvSearchTemplateItem editor = null)
        {
            ModuleEnum = flag;
            SearchColumns = columns;
            Editor = editor;
            FreshTemplate = fresh;
            ExAdvSearchTemplate_Item.IniAdvSearch(ModuleEnum, SearchColumns, Editor);
        }

    }

    /// <summary>
    /// 移动到计划
    /// </summary>
    public partial class ModuleGroupSelect : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        /// <summary>
        /// Holds the accumulated data source while SetValue loads accounts and groups, and is
        /// overwritten with the selected items in GetValue.
        /// </summary>
        List<KeyValueUnionItem> Datas = new List<KeyValueUnionItem>();
        public EObjectiveType ObjectiveType { get; set; } = EObjectiveType.Msg;
        public ModuleGroupSelect(Dictionary<long, string> accDic, EObjectiveType objType)
        {
            InitializeComponent();
            SetValue(accDic, objType);
        }
        public ModuleGroupSelect()
        {
            InitializeComponent();
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            //获取单位
            Datas = MyJwUnionBox.GetSelectedItems(1);
            // Reads selections at level 1 of the union box, the same level the All button selects;
            // a null or empty selection fails with a cannot-be-empty message.
            if (Datas != null && Datas.Count > 0)
            {
                return this.Result.Success(Datas);
            }
            return this.Result.Fail("单位不能为空");
        }

        /// <summary>
        /// 带入计划数据源
        /// </summary>
        public void SetValue(Dictionary<long, string> accDic, EObjectiveType objType)
        {
            ObjectiveType = objType;
            // The All and Cancel handlers are attached only here, not in either constructor, so a
            // popup built with the parameterless constructor gets working buttons only after this
            // SetValue runs.
            this.JwButton_All_1.Click += JwButton_All_1_Click;
            this.JwButton_All_Cancel.Click += JwButton_All_Cancel_Click;
            // Accounts go in first with null as the third constructor argument; groups added below
            // pass the account id text there. Example: account 5 'A' with group 12 gives (5, 'A',
            // null, null) and ('12', group name, '5', …).
            Datas.AddRange(accDic.Select(v => new KeyValueUnionItem(v.Key, v.Value, null, null)));
            foreach (KeyValuePair<long, string> accid in accDic)
            {
                // One query per account, asking only for the group id and group name columns of
                // that account's groups for the given objective type.
                DataReader dr = HuiChuan.Bll.BGroup.SelectList(accid.Key, objType,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupId,
                    Prilarix.Data.V3.HuiChuan.GroupList.GroupName);
                // After each account the union box is given the list built so far, so the last
                // call holds every account and group; with an empty dictionary the data source is
                // never set.
                Datas.AddRange(dr.Read()
                    .Select(v => new KeyValueUnionItem(v[Prilarix.Data.V3.HuiChuan.GroupList.GroupId].ToString(), v[Prilarix.Data.V3.HuiChuan.GroupList.GroupName].ToString(), accid.Key.ToString(), Tag = accid)));
                //设置数据源
                MyJwUnionBox.SetDataSource(Datas);
            }
        }

        private void JwButton_All_Cancel_Click(object sender, RoutedEventArgs e)
        {
            //取消
            this.MyJwUnionBox.SetSelectedNone(true);
        }

        public void SetValue(List<KeyValueUnionItem> datas)
        {

        }

        /// <summary>
        /// 条件检验，完成则Result.State == ResultType.Success，否则为None/Fail；当Fail时Result.Fails为错误信息
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


    }

    /// <summary>
    /// 深度轉化出價
    /// </summary>
    public partial class ModuleDeepConvertBid : UserControlPopup, IResultFilter<Models.ModuleDeepConvertBidItem>
    {
        /// <summary>
        /// Feeds the rule in ConvView_DeepTypeChangedEvent, where edit mode also shows the deep bid
        /// panel for type -2.
        /// </summary>
        bool IsCreate = true;

        /// <summary>
        /// isCreate：新建true，編輯false
        /// </summary>
        public ModuleDeepConvertBid(bool isCreate = true)
        {
            InitializeComponent();
            IsCreate = isCreate;

            ModuleConvert_Default.DeepTypeChangedEvent += ConvView_DeepTypeChangedEvent;
            JwGroupBox_LBid.Selected += JwGroupBox_LBid_Selected;
            ModuleConvert_Default.JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;
        }

        /// <summary>
        /// 模式變化
        /// </summary>
        private void JwGroupBox_EditType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A selected key of 0 shows the conversion panel and hides the batch name label and
            // box; any other key shows the batch fields and hides the conversion panel.
            if (Prilarix.Common.MyConvert.ToInt(this.ModuleConvert_Default.JwGroupBox_EditType.GetSelectedKey(), 0) == 0)
            {
                this.ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Collapsed;
                this.ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Collapsed;
                this.ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Visible;
            }
            else
            {
                this.ModuleConvert_Default.JwLabel_BatchItem.Visibility = Visibility.Visible;
                this.ModuleConvert_Default.JwTextBox_NameBatch.Visibility = Visibility.Visible;
                this.ModuleConvert_Default.StackPanel_Conv.Visibility = Visibility.Collapsed;
            }
        }

        private void JwGroupBox_LBid_Selected(KeyValueItem item)
        {
            // Keys are compared as strings, so the PageView value is converted to its integer
            // text; that bid type hides the deep bid box, and every other type shows it.
            if (item.Key == EDeepConvertBidType.PageView.ToInt().ToString())
            {
                this.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_DeepBid.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 深度轉化變化
        /// </summary>
        /// <param name="type"></param>
        /// <param name="groupType"></param>
        private void ConvView_DeepTypeChangedEvent(int type, int groupType)
        {
            // Examples: creating with groupType 0 hides the panel whatever the type; editing with
            // type -2 and groupType 0 shows it; any groupType above 0 shows it in either mode.
            if ((!IsCreate && type == -2) || groupType > 0)
            {
                StackPanel_DeepBid.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_DeepBid.Visibility = Visibility.Collapsed;
            }
        }

        public Result<Models.ModuleDeepConvertBidItem> Result { get; private set; } = new Result<Models.ModuleDeepConvertBidItem>();


        /// <summary>
        /// 條件檢驗，完成則Result.State == ResultType.Success，否則為None/Fail；當Fail時Result.Fails為錯誤信息
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<Models.ModuleDeepConvertBidItem> GetValue()
        {
            // The tracking click is sent before any validation, so it is recorded even when the
            // conversion check below fails.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.新規页面_广告组广告保存Click, 1007000, "第一步广告组保存高级选项关闭", "父窗口保存");
            Result<KeyValueItem> convResult = ModuleConvert_Default.GetValue();
            // A conversion failure is returned with the sub-control's own messages, and no other
            // field is read in that case.
            if (convResult.State != ResultType.Success)
            {
                return this.Result.Fail(convResult.Fails);
            }
            int? LBidType = null;
            double? DeepBid = null;
            bool isChecked = apply_All.IsChecked.Value;
            // Deep bid fields are read only when the conversion item's Tag is an AdConvertInfo
            // whose DeepConvertType is above 0; otherwise LBidType and DeepBid stay null.
            if (convResult.Data.Tag is SDK.Feed.Lanmenia.Model.AdConvertInfo conv && conv.DeepConvertType is not null && conv.DeepConvertType > 0)
            {
                LBidType = JwGroupBox_LBid.GetSelectedKey<int>();
                DeepBid = Prilarix.Common.MyConvert.ToDouble(JwTextBoxNumberDecimal_DeepConvBidOpt.Value);
            }
            // Conv always carries the validated conversion item, while the two bid fields may be
            // null as described above.
            return this.Result.Success(new Models.ModuleDeepConvertBidItem() { LBidType = LBidType, DeepBid = DeepBid, Conv = convResult.Data, IsChecked = isChecked });
        }

        public void SetValue(Models.ModuleDeepConvertBidItem data)
        {
            // Null data leaves every control as it is. A null LBidType or DeepBid skips only its
            // own control, while Conv and the checkbox are written whenever data is present.
            if (data is null)
            {
                return;
            }
            if (data.LBidType is not null)
            {
                JwGroupBox_LBid.SetSelectedByKey(data.LBidType.Value.ToString());
            }
            if (data.DeepBid is not null)
            {
                JwTextBoxNumberDecimal_DeepConvBidOpt.Value = Prilarix.Common.MyConvert.ToDecimal(data.DeepBid.Value);
            }
            ModuleConvert_Default.SetValue(data.Conv);
            apply_All.IsChecked = data.IsChecked;
        }
    }
}
