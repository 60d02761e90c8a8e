/*
 * A user control, shown inside a popup, that lets the user pick one audience package and reports
 * its id as a Result<long>. The add button opens a TargetPackage dialog built from the stored
 * account, delivery range and optional package type, then replaces the select box contents with
 * the confirmed package. SetValue rebuilds the shown item by querying packages for the current
 * delivery range, and shows the bare id when no row matches. GetValue and ResultFilter read the
 * first select box item, so AccountId and DeliveryRange must be set through SetAccount or a
 * condition change before the dialog or SetValue runs.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.Common;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleTargetPackage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleTargetPackage : UserControlPopup,IResultFilter<long>
    {
        private static log4net.ILog log => Prilarix.TouTiao.Log.Logger;

        private long AccountId { get; set; }
        private ELaunchRange DeliveryRange { get; set; }
        /// <summary>
        /// Null means no package type is passed on, and the dialog receives a null int.
        /// </summary>
        private EAudiencePackageType? EAudiencePackageType { get; set; } = null;

        public Result<long> Result { get; private set; } = new Result<long>();

        /// <summary>
        /// Backs the select box, and holds at most one item after an add or a SetValue.
        /// </summary>
        List<KeyValueItem> KvItemList = new List<KeyValueItem>();

        public ModuleTargetPackage()
        {
            InitializeComponent();

            this.InitData();
        }

        private void InitData()
        {
            // A condition change overwrites whatever SetAccount stored earlier.
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;
            JwSelectBox_TargetPackage.DeleteItem += JwSelectBox_TargetPackage_DeleteItem;
            JwButton_TargetPackage_Add.Click += JwButton_TargetPackage_Add_Click;
        }

        private void JwButton_TargetPackage_Add_Click(object sender, RoutedEventArgs e)
        {
            long accountid = this.AccountId;
            ELaunchRange? launchrange = this.DeliveryRange;
            EAudiencePackageType? eAudiencePackageType = this.EAudiencePackageType;
            // The enum is cast to a nullable int, so a null type stays null rather than becoming
            // zero.
            TargetPackage targetPackage = new TargetPackage(accountid, launchrange,eAudiencePackageType==null?null: (int?)eAudiencePackageType);

            //人群包
            var blPopup = ShellWindow.PopupShowDialog("人群包", targetPackage, Window.GetWindow(this));

            if (blPopup)
            {
                // Clearing first makes a confirmed choice replace the previous one; a confirmed
                // dialog with no data leaves the box empty.
                KvItemList.Clear();

                if (targetPackage.Result.Data != null)
                {
                    KvItemList.Add(new KeyValueItem() { Key = targetPackage.Result.Data.Id.ToString(), Value = $"{targetPackage.Result.Data.Name} [ID:{targetPackage.Result.Data.Id}]", Tag = targetPackage.Result.Data });
                }

                JwSelectBox_TargetPackage.SetDataSource(KvItemList);
            }
        }

        /// <summary>
        /// 删除事件
        /// </summary>
        private void JwSelectBox_TargetPackage_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Items are matched by their string key and only the first match is removed, which
            // keeps the list in step with what the box shows.
            var find = KvItemList.Find(c => c.Key == arg2.Key);

            if (find!=null)
                KvItemList.Remove(find);
        }

        private void TargetEvent_ConditionChangedEvent(TargetEventArg obj)
        {
            this.AccountId = obj.AccountId;
            this.DeliveryRange = obj.DeliveryRange;
        }

        public void SetAccount(long _AccountId, ELaunchRange DeliveryRange)
        {
            this.AccountId = _AccountId;
            this.DeliveryRange = DeliveryRange;
        }

        public void SetAudiencePackageType(EAudiencePackageType? aAudPackageType)
        {
            this.EAudiencePackageType = aAudPackageType;
        }

        private List<GridTargetPackageItem> GetTargetDataSource()
        {
            List<GridTargetPackageItem> list = new List<GridTargetPackageItem>();

            try
            {
                // Only the delivery range filters rows; the account id serves only to choose the
                // database index.
                var sql = MaterialTargetingPackage.Select(MaterialTargetingPackage.TargetingPackageId, MaterialTargetingPackage.Name, MaterialTargeting.RetargetingTagsInclude, MaterialTargeting.RetargetingTagsExclude);

                var where = new WhereBuilder();
                where.And(MaterialTargetingPackage.DeliveryRange == (Value)(int)DeliveryRange);

                sql.WhereBuilder = where;

                var dataReader = sql.ExecuteDataReader(DBKeyHelper.GetDBIndex(AccountId));

                foreach (var dataItem in dataReader.Read())
                {
                    GridTargetPackageItem item = new GridTargetPackageItem();
                    // The id column is read as a string, and text that is not a number becomes 0.
                    item.Id = ((string)dataItem[MaterialTargetingPackage.TargetingPackageId]).ToInt(0);
                    item.Name = dataItem[MaterialTargetingPackage.Name].ToString();

                    var raudiList = dataItem[MaterialTargeting.RetargetingTagsInclude].ToString();
                    var ieaudiList = dataItem[MaterialTargeting.RetargetingTagsExclude].ToString();

                    int raudNum = 0, ieaudNum = 0;
                    
                    if (!string.IsNullOrEmpty(raudiList))
                        raudNum = MyJson.Deserialize<List<long>>(raudiList).Count;

                    if (!string.IsNullOrEmpty(ieaudiList))
                        ieaudNum = MyJson.Deserialize<List<long>>(ieaudiList).Count;


                    // For example, include [5,9] and an empty exclude give "2，0"; two empty lists
                    // give the "全部人群" label.
                    if (raudNum == 0 && ieaudNum == 0)
                        item.AudienceCount = "全部人群";
                    else
                        item.AudienceCount = $"{raudNum}，{ieaudNum}";

                    list.Add(item);
                }
            }
            catch (Exception ex)
            {

                // Any failure is logged and the rows read so far are returned, so callers may get
                // a partial or empty list.
                log.Error("人群包获取异常", ex);
            }

            return list;
        }

        public Result<long> GetValue()
        {
            var dataSource = JwSelectBox_TargetPackage.GetItems();

            if (dataSource == null || dataSource.Count == 0)
                return Result.Fail("请选择人群包");

            // Only the first item counts, and a key that is not a number yields 0.
            long value = dataSource[0].Key.ToLong(0);

            return Result.Success(value);
        }

        public void SetValue(long data)
        {
            KvItemList.Clear();

            // Zero means no selection, so the box is emptied.
            if (data != 0)
            {
                var item = GetTargetDataSource();

                KeyValueItem kvItem = new KeyValueItem();
                kvItem.Key = data.ToString();

                // When no row matches, for example when the query failed, the id itself is
                // displayed. Unlike an add, the item has no Tag and no "[ID:…]" suffix.
                var find = item.Find(c => c.Id == data);

                if (find != null)
                {
                    kvItem.Value = find.Name;
                }
                else
                {
                    kvItem.Value = kvItem.Key;
                }

                KvItemList.Add(kvItem);
            }

            JwSelectBox_TargetPackage.SetDataSource(KvItemList);
        }

        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so an empty selection yields the "请选择人群包" failure.
            return GetValue();
        }
    }
}
