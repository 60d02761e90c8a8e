/*
 * A WPF popup control that edits audience targeting as a set of included and excluded audiences,
 * in one of two modes picked by the edit-type group box. In single mode the include and exclude
 * select boxes are filled from an Audiences picker dialog and kept in step with two backing lists.
 * In batch mode two multi-line text boxes hold one row per line, each a comma-separated list of
 * audience names resolved against a local audience table. SetValue reloads that table into
 * _AudienceItems and fills the select boxes, and GetValue reads the active mode into a
 * TargetAudiencesData, failing on unknown names or on an audience both included and excluded.
 * Batch name lookup relies on SetValue having run first, because _AudienceItems starts empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Helper;
using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleAudiencesItem.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAudiencesItem : UserControlPopup, IResultFilter<TargetAudiencesData>
    {
        /// <summary>
        /// Account id used both to open the picker dialog and to pick the database index for the
        /// local audience table; set by SetDisplay and by the condition-changed event.
        /// </summary>
        long _accId = 0;
        /// <summary>
        /// Backing list for the include select box, keyed by audience id as a string; that key
        /// drives duplicate checks on add and matching on delete.
        /// </summary>
        List<KeyValueItem> _IncludeItems = new List<KeyValueItem>();
        /// <summary>
        /// Backing list for the exclude select box, with the same string-id keys as the include
        /// list.
        /// </summary>
        List<KeyValueItem> _ExcludeItems = new List<KeyValueItem>();
        /// <summary>
        /// Local audience library used by batch mode to turn names into ids; it stays empty until
        /// SetValue loads it, so before then every batch name fails lookup.
        /// </summary>
        List<GridAudienceItem> _AudienceItems = new List<GridAudienceItem>();
        bool isLoad = false;
        int num = 0;

        /// <summary>
        /// Stores the account id that later picker dialogs and the local table query will use.
        /// </summary>
        public void SetDisplay(long accId)
        {
            this._accId = accId;
            this.isLoad = true;
        }

        public ModuleAudiencesItem()
        {
            InitializeComponent();

            // Keeps _accId in step with the account reported by the condition-changed event, so
            // dialogs opened and tables read after a change use the new account.
            TargetEvent.ConditionChangedEvent += event_ConditionChanged;
            JwGroupBox_EditType.SelectionChanged += JwGroupBox_EditType_SelectionChanged;
            JwSelectBox_Include.DeleteItem += JwSelectBox_Include_DeleteItem;
            JwButton_Include_Add.Click += JwButton_Include_Add_Click;
            JwSelectBox_Exclude.DeleteItem += JwSelectBox_Exclude_DeleteItem;
            JwButton_Exclude_Add.Click += JwButton_Exclude_Add_Click;
        }

        /// <summary>
        /// Only the account id is kept; the target and objective type arguments are not used here.
        /// </summary>
        void event_ConditionChanged(long accId, EOptTarget optTarget, EObjectiveType objectiveType)
        {
            this._accId = accId;
        }

        /// <summary>
        /// Opens the picker for the current account and, only when the dialog is confirmed, merges
        /// the chosen audiences into the exclude list and rebinds the box; any exception is logged
        /// and not rethrown. The include list is not checked here, so the same audience can end up
        /// in both lists until GetValue rejects it.
        /// </summary>
        void JwButton_Exclude_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Audiences audiences = new Audiences(this._accId);
                if (ShellWindow.PopupShowDialog("人群设置", audiences, Window.GetWindow(this)))
                {
                    foreach (var _GridItem in audiences.Result.Data)
                    {
                        // Duplicates are matched by id string, so picking audience 123 a second
                        // time leaves a single entry for it.
                        if (_ExcludeItems.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            this._ExcludeItems.Add(new KeyValueItem { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                        }
                    }
                    // The whole backing list is rebound, which is why deletions must also be
                    // removed from the list.
                    JwSelectBox_Exclude.SetDataSource(_ExcludeItems);
                }
            }
            catch (Exception ex)
            {
                Log4netHelper._log.Error("人群设置ModuleAudiencesItem-JwButton_Exclude_Add_Click", ex);
            }
        }

        /// <summary>
        /// Mirror of the exclude handler for the include list: on confirmation, adds each picked
        /// audience whose id is not yet present, then rebinds; exceptions are logged.
        /// </summary>
        void JwButton_Include_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Audiences audiences = new Audiences(this._accId);
                if (ShellWindow.PopupShowDialog("人群设置", audiences, Window.GetWindow(this)))
                {
                    foreach (var _GridItem in audiences.Result.Data)
                    {
                        if (_IncludeItems.Find(c => c.Key == _GridItem.AudienceId.ToString()) == null)
                        {
                            this._IncludeItems.Add(new KeyValueItem { Key = _GridItem.AudienceId.ToString(), Value = _GridItem.AudienceName, Tag = _GridItem });
                        }
                    }
                    JwSelectBox_Include.SetDataSource(_IncludeItems);
                }
            }
            catch (Exception ex)
            {
                Log4netHelper._log.Error("人群设置ModuleAudiencesItem-JwButton_Include_Add_Click", ex);
            }
        }

        /// <summary>
        /// Removes the deleted entry from the backing list; without this, the next add would rebind
        /// the full list and bring the deleted audience back.
        /// </summary>
        void JwSelectBox_Exclude_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            var tmp = this._ExcludeItems.Find(c => c.Key == aKvItem.Key);
            if (tmp != null)
                this._ExcludeItems.Remove(tmp);
        }

        /// <summary>
        /// Include-side counterpart of the exclude delete handler, matching on the same string key.
        /// </summary>
        void JwSelectBox_Include_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            var tmp = this._IncludeItems.Find(c => c.Key == aKvItem.Key);
            if (tmp != null)
                this._IncludeItems.Remove(tmp);
        }

        /// <summary>
        /// Switches the visible editors: batch mode hides the select boxes and shows the text boxes
        /// and their labels with hint text, and any other key does the reverse. Hidden keeps each
        /// control's layout space, so the two sets stay in place.
        /// </summary>
        void JwGroupBox_EditType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (Prilarix.Common.MyConvert.ToInt(JwGroupBox_EditType.GetSelectedKey()) == (int)EAudienceDisplayType.Batch)
            {
                JwSelectBox_Include.Visibility = Visibility.Hidden;
                JwSelectBox_Exclude.Visibility = Visibility.Hidden;

                JwLabel_BatchItem.Visibility = Visibility.Visible;
                JwTextBox_Include.Visibility = Visibility.Visible;
                JwTextBox_Exclude.Visibility = Visibility.Visible;
                JwLabel_ExcludeTitle.Visibility = System.Windows.Visibility.Visible;

                JwLabel_BatchItem.Content = "包含人群(支持，分隔多人群):";
                JwLabel_ExcludeTitle.Content = "排除人群(支持，分隔多人群):";
            }
            else
            {
                JwSelectBox_Include.Visibility = Visibility.Visible;
                JwSelectBox_Exclude.Visibility = Visibility.Visible;

                JwLabel_BatchItem.Visibility = Visibility.Hidden;
                JwTextBox_Include.Visibility = Visibility.Hidden;
                JwTextBox_Exclude.Visibility = Visibility.Hidden;

                JwLabel_BatchItem.Visibility = Visibility.Hidden;
                JwLabel_ExcludeTitle.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// 获取本地人群名称库
        /// </summary>
        /// <returns></returns>
        List<GridAudienceItem> GetAudienceItems()
        {
            // Reads Id, PackageType, Name and CreateTime from the local MaterialAudience table in
            // the database that DBKeyHelper selects for _accId, building one row per record.
            List<GridAudienceItem> result = new List<GridAudienceItem>();
            foreach (var dataReader in Prilarix.Data.V3.HuiChuan.MaterialAudience.Select(Prilarix.Data.V3.HuiChuan.MaterialAudience.Id, Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageType, Prilarix.Data.V3.HuiChuan.MaterialAudience.Name, Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime).ExecuteDataReader(DBKeyHelper.GetDBIndex(_accId)).Read())
            {
                GridAudienceItem model = new GridAudienceItem();

                // Id and PackageType are cast to string before conversion, so each row must store
                // them as string values or the cast throws.
                model.AudienceId = Prilarix.Common.MyConvert.ToInt((string)dataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.Id]);

                int _PackageType = Prilarix.Common.MyConvert.ToInt((string)dataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.PackageType]);

                // The package type number is cast to the enum and shown by its description text.
                model.AudienceType = ((EAudiencePackageType)_PackageType).ToDesc();
                model.AudienceName = dataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.Name].ToString();
                // CreateTime must be a DateTime value; it is formatted as text for display.
                model.CreateTime = ((DateTime)dataReader[Prilarix.Data.V3.HuiChuan.MaterialAudience.CreateTime]).ToString("yyyy-MM-dd HH:mm:ss");

                result.Add(model);
            }
            return result;
        }

        readonly Result<TargetAudiencesData> _Result = new Result<TargetAudiencesData>();

        public Result<TargetAudiencesData> Result
        {
            get { return _Result; }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <returns></returns>
        public Result<TargetAudiencesData> GetValue()
        {
            // All three lists are created up front, so callers always get non-null lists even in
            // single mode, where they stay empty.
            TargetAudiencesData value = new TargetAudiencesData();
            value.AudiencesIncludeItem = new List<List<AudienceType>>();
            value.AudiencesExcludeItem = new List<List<AudienceType>>();
            value.AudienceTargetingList = new List<EAudienceTargeting>();

            // Single mode builds one flat Audiences array with Mode telling include from exclude;
            // any other key takes the batch path.
            if (Prilarix.Common.MyConvert.ToInt(JwGroupBox_EditType.GetSelectedKey()) == (int)EAudienceDisplayType.Single)
            {

                value._IsUnifiedUpdate = 0;
                List<JwSelectBoxItem> includeItem = JwSelectBox_Include.GetItems();
                List<JwSelectBoxItem> excludeItem = JwSelectBox_Exclude.GetItems();

                // With both boxes empty the result is None and Audiences is left unset.
                if (includeItem.Count <= 0 && excludeItem.Count <= 0)
                {
                    value.AudienceTargeting = EAudienceTargeting.OptTarget_None;
                    return Result.Success(value);
                }

                List<AudienceType> AudiencesT = new List<AudienceType>();

                foreach (var item in includeItem)
                {
                    AudiencesT.Add(new AudienceType() { Audience = Prilarix.Common.MyConvert.ToLong(item.Key), Mode = (int)EAudienceOperationType.Include });
                }

                foreach (var item in excludeItem)
                {
                    // Compares the included id as text with the exclude key; including and
                    // excluding audience 123 together fails, naming the excluded item.
                    if (AudiencesT.Find(c => c.Audience.Value.ToString() == item.Key) != null)
                    {
                        return Result.Fail("不能同时指定包含人群和排除人群,错误原因:" + item.Value);
                    }

                    AudiencesT.Add(new AudienceType() { Audience = Prilarix.Common.MyConvert.ToLong(item.Key), Mode = (int)EAudienceOperationType.Exclude });
                }
                value.Audiences = AudiencesT.ToArray();

                // The targeting value follows from which boxes have items: both gives
                // Include_And_Exclude, one side gives that side alone.
                if (includeItem.Count > 0 && excludeItem.Count > 0)
                    value.AudienceTargeting = EAudienceTargeting.OptTarget_Include_And_Exclude;
                else if (includeItem.Count > 0 && excludeItem.Count == 0)
                    value.AudienceTargeting = EAudienceTargeting.OptTarget_Include;
                else if (excludeItem.Count > 0 && includeItem.Count == 0)
                    value.AudienceTargeting = EAudienceTargeting.OptTarget_Exclude;
                else if (excludeItem.Count == 0 && includeItem.Count == 0)
                    value.AudienceTargeting = EAudienceTargeting.OptTarget_None;
            }
            else
            {
                #region 人群

                /// <summary>
                /// 包含人群
                /// </summary>
                List<List<AudienceType>> includeItem = new List<List<AudienceType>>();
                /// <summary>
                /// 排除人群
                /// </summary>
                List<List<AudienceType>> excludeItem = new List<List<AudienceType>>();

                // Batch mode pairs include line i with exclude line i; each line is one row and
                // may list several audiences.
                value._IsUnifiedUpdate = 1;

                List<string> includeStr = this.JwTextBox_Include.GetLinesText(false);
                if (includeStr.Count > 0)
                {
                    if (includeStr != null)
                    {
                        foreach (var item in includeStr)
                        {
                            List<AudienceType> it = new List<AudienceType>();
                            // An empty line adds a null placeholder so row indexes stay aligned;
                            // include lines "A", "", "B" give [list A, null, list B].
                            if (item == "" || item == null)
                            {
                                includeItem.Add(null);
                                continue;
                            }

                            // Names are split on ',' without trimming, so each piece must exactly
                            // equal a stored name; the first unknown name fails the whole result.
                            foreach (var it_ in item.Split(','))
                            {
                                var _item = this._AudienceItems.Find(a => a.AudienceName == it_);
                                if (_item == null)
                                {
                                    return Result.Fail("人群名称:" + it_ + "不存在,请仔细排查。");
                                }
                                // Find returns the first row with that name, so if two stored
                                // audiences share a name the first one's id is used.
                                if (_item != null)
                                    it.Add(new AudienceType { Audience = _item.AudienceId, Mode = (int)EAudienceOperationType.Include, AudienceName = _item.AudienceName });
                            }

                            includeItem.Add(it);
                        }
                    }
                }

                List<string> excludeStr = this.JwTextBox_Exclude.GetLinesText(false);
                if (excludeStr.Count > 0)
                {
                    if (excludeStr != null)
                    {
                        foreach (var item in excludeStr)
                        {
                            List<AudienceType> it = new List<AudienceType>();
                            if (item == "" || item == null)
                            {
                                excludeItem.Add(null);
                                continue;
                            }

                            foreach (var it_ in item.Split(','))
                            {
                                var _item = this._AudienceItems.Find(a => a.AudienceName == it_);
                                if (_item == null)
                                {
                                    return Result.Fail("人群名称:" + it_ + "不存在,请仔细排查。");
                                }
                                if (_item != null)
                                    it.Add(new AudienceType { Audience = _item.AudienceId, Mode = (int)EAudienceOperationType.Exclude, AudienceName = _item.AudienceName });

                            }

                            excludeItem.Add(it);
                        }
                    }
                }

                #region 如果存在相同的人群

                // Conflicts are checked only within the same row: an id excluded in row 1 fails
                // only if row 1 of the include lines also has it, while the same id in different
                // rows is allowed.
                if (excludeItem.Count > 0)
                {
                    for (int i = 0; i < excludeItem.Count; i++)
                    {
                        if (excludeItem[i] != null)
                        {
                            foreach (var item in excludeItem[i])
                            {
                                if (includeItem.Count > i && includeItem.Count >= i && includeItem[i] != null && includeItem[i].Exists(a => a?.Audience == item.Audience))
                                {
                                    return Result.Fail("不能同时指定包含人群和排除人群,错误原因:" + item.AudienceName);
                                }
                            }
                        }
                    }
                }

                #endregion

                // Row lists are copied in order, null placeholders included, so index i still
                // means row i.
                value.AudiencesIncludeItem.AddRange(includeItem);
                value.AudiencesExcludeItem.AddRange(excludeItem);

                // The matrix has as many rows as the longer text box, and each row holds the raw
                // include and exclude text with the missing side left null; with three include
                // lines and one exclude line, row 0 holds both and rows 1 and 2 hold include only.
                string[][] tmpMatrix = new string[includeStr.Count > excludeStr.Count ? includeStr.Count : excludeStr.Count][];
                for (int i = 0; i < includeStr.Count; i++)
                {
                    tmpMatrix[i] = new string[2] { includeStr[i], null };
                }
                for (int i = 0; i < excludeStr.Count; i++)
                {
                    if (tmpMatrix[i] == null)
                    {
                        tmpMatrix[i] = new string[2] { null, excludeStr[i] };
                    }
                    else
                    {
                        tmpMatrix[i][1] = excludeStr[i];
                    }

                }

                // One targeting value is added per row, treating null and empty text alike; for
                // the example above the list is Include_And_Exclude, Include, Include.
                foreach (var item in tmpMatrix)
                {
                    if (!string.IsNullOrEmpty(item[0]) && !string.IsNullOrEmpty(item[1]))
                    {
                        value.AudienceTargetingList.Add(EAudienceTargeting.OptTarget_Include_And_Exclude);
                    }
                    else if (!string.IsNullOrEmpty(item[1]) && string.IsNullOrEmpty(item[0]))
                    {
                        value.AudienceTargetingList.Add(EAudienceTargeting.OptTarget_Exclude);
                    }
                    else if (!string.IsNullOrEmpty(item[0]) && string.IsNullOrEmpty(item[1]))
                    {
                        value.AudienceTargetingList.Add(EAudienceTargeting.OptTarget_Include);
                    }
                    else if (string.IsNullOrEmpty(item[0]) && string.IsNullOrEmpty(item[1]))
                    {
                        value.AudienceTargetingList.Add(EAudienceTargeting.OptTarget_None);
                    }
                }
                #endregion
            }

            // Batch mode leaves Audiences unset and single mode leaves the row lists empty, so
            // readers must check _IsUnifiedUpdate to know which fields apply.
            return Result.Success(value);
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(TargetAudiencesData data)
        {
            // Both lists are cleared first, so SetValue replaces the earlier selection rather than
            // adding to it.
            this._IncludeItems.Clear();
            this._ExcludeItems.Clear();

            //加载本地人群库
            this._AudienceItems = GetAudienceItems();

            if (data != null && data.Audiences != null)
            {
                foreach (var item in data.Audiences)
                {
                    KeyValueItem kvItem = new KeyValueItem();
                    kvItem.Key = (item.Audience).Value.ToString();
                    kvItem.Tag = item;

                    // The display name comes from the local library; when the id is not found
                    // there, the id text itself is shown.
                    var tmpItem = this._AudienceItems.Find(c => c.AudienceId == item.Audience.Value);
                    if (tmpItem != null)
                    {
                        kvItem.Value = tmpItem.AudienceName;
                    }
                    else
                    {
                        kvItem.Value = kvItem.Key;
                    }

                    // Only Include goes to the include list; any other mode value is treated as
                    // exclude.
                    if (item.Mode == (int)EAudienceOperationType.Include)
                    {
                        this._IncludeItems.Add(kvItem);
                    }
                    else
                    {
                        this._ExcludeItems.Add(kvItem);
                    }
                }
            }

            // SetValue fills only the select boxes; the batch text boxes are not set from data.
            JwSelectBox_Include.SetDataSource(_IncludeItems);
            JwSelectBox_Exclude.SetDataSource(_ExcludeItems);
        }

        /// <summary>
        /// Builds and validates a fresh result from the current controls each time it is called, by
        /// delegating to GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public void Num(int _num)
        {
            this.num = _num;
        }
    }
}
