/*
 * A popup control that holds at most one chosen audience (target) package for an account and
 * reports its numeric ID as the control's result. The Add button opens a TargetPackage dialog, and
 * the package it returns replaces whatever was in the local list and the JwSelectBox. SetValue
 * does the reverse: it looks the ID up in the account's package table to get a display name.
 * GetValue and ResultFilter read the first item in the select box. Preset or GetAccId should set
 * the account, subject and delivery types before the dialog is opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Windows.Controls;
using System.Windows;
using Prilarix.Control;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Inside the namespace so that the table properties (MaterialAudiencePackage, MaterialExtAudiencePackage) win over the table types.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// ModuleTargetPackage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTargetPackage : UserControlPopup, IResultFilter<long>
    {
        #region Proerpty
        /// <summary>
        /// 帐户ID
        /// </summary>
        private long AccId { get; set; }
        /// <summary>
        /// 推广版块(ESubject)
        /// </summary>
        public int _subject;
        /// <summary>
        /// 可投放场景(EFtypes)
        /// </summary>
        public object _type;
        /// <summary>
        /// 投放位置
        /// </summary>
        public int _types;
        /// <summary>
        /// One instance is created in the constructor and reused, so every GetValue call marks this
        /// same object as a success or a failure.
        /// </summary>
        public Result<long> Result { get; }
        /// <summary>
        /// Backing list for the select box; it is cleared before each add, so it holds zero or one
        /// entry.
        /// </summary>
        private List<KeyValueItem> ListTargetPackage;
        #endregion

        #region Method
        /// <summary>
        /// The chained parameterless constructor runs first, so InitializeComponent and the event
        /// wiring are done before AccId is assigned.
        /// </summary>
        public ModuleTargetPackage(long aAccId) : this()
        {
            AccId = aAccId;
        }

        public ModuleTargetPackage()
        {
            this.ListTargetPackage = new List<KeyValueItem>();
            // Default subject until Preset or SetSubject replaces it.
            this._subject = 1;
            this.Result = new Result<long>();
            InitializeComponent();
            this.Event();
        }

        private void Event()
        {
            JwSelectBox_TargetPackage.DeleteItem += JwSelectBox_TargetPackage_DeleteItem;
            JwButton_TargetPackage_Add.Click += JwButton_TargetPackage_Add_Click;
        }

        private void JwButton_TargetPackage_Add_Click(object sender, RoutedEventArgs e)
        {
            // `_type as List<int>` passes null when `_type` is not a List<int>, for example if
            // Preset was never called.
            TargetPackage targetPackage = new TargetPackage(this.AccId, this._subject, this._type as List<int>);
            // The list is only changed when the dialog reports a confirmed close.
            if (ShellWindow.PopupShowDialog("Lang_Dialog_Add_Target_Package", targetPackage, Window.GetWindow(this)))
            {
                // Clearing first means a new pick replaces the old one instead of adding to it,
                // which matches GetValue reading only items[0].
                this.ListTargetPackage.Clear();
                if (targetPackage.Result.Data != null)
                {
                    this.ListTargetPackage.Add(new KeyValueItem()
                    {
                        Key = targetPackage.Result.Data.Id.ToString(),
                        Value = $"{targetPackage.Result.Data.Name} (ID: {targetPackage.Result.Data.Id})",
                        Tag = targetPackage.Result.Data
                    });
                }
                this.JwSelectBox_TargetPackage.SetDataSource(this.ListTargetPackage);
            }
        }

        private void JwSelectBox_TargetPackage_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Items are matched by their string Key, which is the package ID as text.
            KeyValueItem curKvItem = this.ListTargetPackage.Find((KeyValueItem c) => c.Key == arg2.Key);
            if (curKvItem != null)
            {
                this.ListTargetPackage.Remove(curKvItem);
            }
        }

        public void GetAccId(long accId)
        {
            this.AccId = accId;
        }

        /// <summary>
        /// 从数据库加载
        /// </summary>
        /// <returns></returns>
        private List<GridTargetPackageItem> GetTargetPackageData()
        {
            List<GridTargetPackageItem> listData = new List<GridTargetPackageItem>();
            try
            {
                SqlColumn[] sqlColumns = new SqlColumn[] {
                    MaterialAudiencePackage.AtpFeedId,
                    MaterialAudiencePackage.AtpFeedName,
                    MaterialAudiencePackage.Ftypes,
                    MaterialAudiencePackage.Subject
                };
                // The table index comes from DBKeyHelper using 9 and the account ID, so each
                // account reads its own table. The null-conditional makes dataReader null if no
                // reader is returned.
                IEnumerable<DataReaderItem> dataReader = MaterialAudiencePackage.Select(sqlColumns).ExecuteDataReader(DBKeyHelper.GetTableIndex(9, this.AccId))?.Read();
                if (dataReader == null)
                {
                    // A missing reader gives an empty list, so SetValue falls back to showing the
                    // raw ID.
                    return new List<GridTargetPackageItem>();
                }
                foreach (DataReaderItem item in dataReader)
                {
                    GridTargetPackageItem grid = new GridTargetPackageItem
                    {
                        Id = item[MaterialAudiencePackage.AtpFeedId].ToString().ToLong(),
                        Name = item[MaterialAudiencePackage.AtpFeedName].ToString(),
                        AppEFtypes = MyJson.Deserialize<int[]>(item[MaterialAudiencePackage.Ftypes].ToString())?.ToArray(),
                    };
                    // Rows whose Ftypes JSON does not deserialize get a single zero entry instead
                    // of null.
                    if (grid.AppEFtypes == null)
                    {
                        grid.AppEFtypes = new int[1];
                    }
                    grid.ApplicableEFtypes = grid.AppEFtypes?.Select(a => (EFtypes)a).ToArray();
                    grid.MarketingTarget = (ESubject)MyJson.Deserialize<int>(item[MaterialAudiencePackage.Subject].ToString());
                    listData.Add(grid);
                }
            }
            catch (Exception ex)
            {
                // On any exception the rows read so far are returned and the error is logged
                // rather than thrown.
                Log.Error("[定向包] [CacheManager] 缓存", ex);
            }
            return listData;
        }

        internal void Preset(long presetValue, int aTypes, int aSubject, List<int> aTypeStr)
        {
            // A non-positive value leaves the current account ID unchanged.
            if (presetValue > 0)
            {
                this.AccId = presetValue;
            }
            // A null type list becomes [0], so TargetPackage always receives a non-null list after
            // Preset.
            if (aTypeStr == null) { aTypeStr = new List<int>() { 0 }; }
            this._type = aTypeStr;
            this._subject = aSubject;
        }

        private string ConvertTypeString(object aValue)
        {
            if (aValue == null)
            {
                return "";
            }
            var mChanne = MyJson.Deserialize<List<int>>(aValue);
            if (mChanne == null || mChanne.Count == 0)
            {
                return "";
            }
            List<string> list = new List<string>();
            mChanne.ForEach(p =>
            {
                string desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.EFtypes, p);
                if (!string.IsNullOrEmpty(desc))
                {
                    list.Add(desc);
                }
            });
            return string.Join(",", list);
        }

        public void SetSubject(int subject)
        {
            // The select box is emptied when the subject changes, and the ListTargetPackage field
            // is not cleared at this point.
            this.JwSelectBox_TargetPackage.ClearDataSource();
            this._subject = subject;
        }
        #endregion

        #region IResultFilter
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<long> GetValue()
        {
            List<JwSelectBoxItem> items = this.JwSelectBox_TargetPackage.GetItems();
            if (items == null || items.Count == 0)
            {
                // An empty selection fails with a language-resource key as the message.
                return this.Result.Fail("Lang_TargetAudiencePackage_Placeholder");
            }
            // Only the first item counts. For example, a Key of "123" yields Success(123).
            long key = items[0].Key.ToLong();
            return this.Result.Success(key);
        }

        public void SetValue(long data)
        {
            this.ListTargetPackage.Clear();
            // Zero means no package: the list stays empty and the box shows nothing.
            if (data != 0)
            {
                List<GridTargetPackageItem> data2 = this.GetTargetPackageData();
                KeyValueItem keyValueItem = new KeyValueItem
                {
                    Key = data.ToString()
                };
                // The display name is found by a full table read followed by a linear search by
                // ID.
                GridTargetPackageItem targetPackageItem = data2.Find((GridTargetPackageItem c) => c.Id == data);
                if (targetPackageItem != null)
                {
                    keyValueItem.Value = targetPackageItem.Name;
                }
                else
                {
                    // If the ID is not in the table, the ID text is shown. For example,
                    // SetValue(123) with no matching row produces Key "123" and Value "123".
                    keyValueItem.Value = keyValueItem.Key;
                }
                this.ListTargetPackage.Add(keyValueItem);
            }
            this.JwSelectBox_TargetPackage.SetDataSource(this.ListTargetPackage);
        }
        #endregion
    }
}
