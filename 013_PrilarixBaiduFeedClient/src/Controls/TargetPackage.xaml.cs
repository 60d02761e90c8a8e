/*
 * Popup grid that lists the audience packages stored for one account and subject, keeping only
 * rows whose stored type codes match the codes passed to the constructor, and hands back the
 * selected row as its result. The constructor stores the account, subject and type codes, then
 * InitView gives the grid its columns and points it at GetTableDataSource. GetTableDataSourceList
 * queries the package table, compares each row's type codes through IsFtypesMismatch, and maps the
 * rows that pass into grid items. When the popup closes, ResultFilter returns GetValue, which
 * wraps the first selected grid row in a success result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using QuaveNor.Feed.Baidu;
using Prilarix.Common;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Interaction logic for TargetPackage.xaml
    /// </summary>
    public partial class TargetPackage : UserControlPopup, IResultFilter<GridTargetPackageItem>
    {
        private int subject;
        /// <summary>
        /// With no caller list, only packages whose stored codes are empty or exactly [0] match,
        /// because IsFtypesMismatch treats an empty list as [0] on both sides.
        /// </summary>
        private List<int> Ftypes = new List<int> { 0 };
        public long AccId { get; set; }
        /// <summary>
        /// These fields are set before InitView because the grid's data callback reads subject,
        /// AccId and Ftypes; a null Ftypes keeps the default list.
        /// </summary>
        public TargetPackage(long aAccId, int subject, List<int> Ftypes = null)
        {
            if (Ftypes != null)
            {
                this.Ftypes = Ftypes;
            }
            AccId = aAccId;
            this.subject = subject;
            InitializeComponent();
            InitView();
        }
        private void InitView()
        {
            try
            {
                List<ExGridMemColumn> ExGridColumns = new List<ExGridMemColumn>
                {
                    new ExGridMemColumn("ID", "Id", ExTemplateType.Copy, true, new ExGridMemSortDigit(), null, null, null, null, null),
                    new ExGridMemColumn("名称", "Name", ExTemplateType.Copy, true, new ExGridMemSortText(), null, null, null, null, null),
                    new ExGridMemColumn("应用资质", "ApplicableEFtypes", ExTemplateType.None, true, new ExGridMemSortText(), null, null, null, null, null),
                    new ExGridMemColumn("营销目的", "MarketingTarget", ExTemplateType.None, true, new ExGridMemSortText(), null, null, null, null, null),
                    new ExGridMemColumn("投放类型", "DeliveryType", ExTemplateType.None, true, new ExGridMemSortDigit(), null, null, null, null, null),
                };
                // The grid starts sorted by CreatedAt in descending order.
                MyExGrid.InitDataGrid(ExGridColumns, new JwDataGridColumnSort("CreatedAt", System.ComponentModel.ListSortDirection.Descending));
                // The grid calls this delegate to fetch rows whenever it refreshes.
                MyExGrid.LoadDataSource = GetTableDataSource;
                MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("ViewLogForm.InitView", ex);
            }
        }
        private GridTargetPackageItem[] GetTableDataSource()
        {
            return GetTableDataSourceList().ToArray();
        }
        /// <summary>
        /// Any exception is logged and the rows collected up to that point are still returned, so a
        /// failure partway through gives a partial list rather than an error.
        /// </summary>
        private List<GridTargetPackageItem> GetTableDataSourceList()
        {
            List<GridTargetPackageItem> req = new List<GridTargetPackageItem>();
            try
            {
                Prilarix.Data.V3.SqlColumn[] SqlColumns =
                {
                    Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.AtpFeedId,
                    Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.AtpFeedName,
                    Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Ftypes,
                    Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Subject,
                    Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.DeliveryType,
                };
                var command = MaterialAudiencePackage.Select(SqlColumns);
                command.WhereBuilder = MaterialAudiencePackage.Subject == subject;
                // A null read result means there is nothing to show, so an empty list is returned
                // right away.
                var temprows = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, AccId))?.Read();
                if (temprows == null)
                    return new List<GridTargetPackageItem>();
                // The wanted codes are sorted descending before serializing, so the comparison
                // ignores order: Ftypes {1,3} becomes "[3,1]", the same as a stored "[1,3]" after
                // IsFtypesMismatch sorts it.
                var QtypesJson = MyJson.SerializeObjectIgnoreNull(Ftypes.OrderByDescending(a => a).ToArray());
                foreach (var row in temprows)
                {
                    if (IsFtypesMismatch(row[MaterialAudiencePackage.Ftypes], QtypesJson))
                    {
                        continue;
                    }
                    GridTargetPackageItem dateItem = new GridTargetPackageItem();
                    dateItem.Id = MyConvert.ToLong((string)row[MaterialAudiencePackage.AtpFeedId]);
                    dateItem.Name = row[MaterialAudiencePackage.AtpFeedName].ToString();
                     // If the stored codes are missing or cannot be parsed, the item falls back to
                     // the single code 0, the same value an empty list is treated as when
                     // filtering.
                     dateItem.AppEFtypes = MyJson.Deserialize<int[]>((string)row[MaterialAudiencePackage.Ftypes])?.ToArray();
                    if (dateItem.AppEFtypes == null)
                    {
                        dateItem.AppEFtypes = new int[] { 0 };
                    }
                    dateItem.ApplicableEFtypes =
                        dateItem.AppEFtypes?.Select(a => (EFtypes)a).ToArray();
                    // Subject and DeliveryType are stored as JSON text, so each is parsed to an
                    // int first; Subject is then cast to its enum and DeliveryType is turned into
                    // a label.
                    dateItem.MarketingTarget = (ESubject)MyJson.Deserialize<int>((string)row[MaterialAudiencePackage.Subject]);
                    dateItem.DeliveryType =
                        GetESubject(MyJson.Deserialize<int>((string)row[MaterialAudiencePackage.DeliveryType]));
                    req.Add(dateItem);
                }
            }
            catch (Exception ex)
            {
                Log.Error("TargetPackage.GetTableDataSourceList(long AccId)", ex);
            }

            return req;
        }
        /// <summary>
        /// Deserializes the stored codes, using an empty array as the fallback, sorts them
        /// descending and reserializes them, so the check is an exact string comparison. "[]" is
        /// turned into "[0]" on both sides, so an empty list matches [0]. Duplicates count: a
        /// stored [1,1] does not match a wanted [1].
        /// </summary>
        private bool IsFtypesMismatch(object ftypesValue, string expectedJson)
        {
            var actualJson = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<int[]>(ftypesValue, new int[0] ).OrderByDescending(a => a).ToArray());
            if (actualJson == "[]")
            {
                actualJson = "[0]";
            }
            if (expectedJson == "[]")
            {
                expectedJson = "[0]";
            }
            return !expectedJson.Equals(actualJson);
        }
        /// <summary>
        /// Looks up a description for each stored code and joins them with commas, skipping codes
        /// that have no description; a null value or an empty list gives an empty string.
        /// </summary>
        private string GetFtypesDesc(object ftypesValue)
        {
            if(ftypesValue == null)
            {
                return "";
            }
            var codes = MyJson.Deserialize<List<int>>(ftypesValue);
            if (codes == null || codes.Count == 0)
            {
                return "";
            }
            var descs = new List<string>();
            foreach (var item in codes)
            {
                var desc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AudiencePackageFtype, item);            
                if (!string.IsNullOrEmpty(desc))
                {
                    descs.Add(desc);
                }
            }           
            return string.Join(",", descs);
        }
        /// <summary>
        /// Only the value 1 maps to the first label; every other value, including 0 and unknown
        /// codes, gets the second label.
        /// </summary>
        internal static string GetESubject(int aTypeValue)
        {
            if (aTypeValue == 1)
                return "推广链接";
            return "原生加载页";
        }

        public Result<GridTargetPackageItem> Result { get; private set; } = new Result<GridTargetPackageItem>();
        /// <summary>
        /// Takes the first selected row from the grid and wraps it in a success result on the
        /// shared Result instance.
        /// </summary>
        public Result<GridTargetPackageItem> GetValue()
        {
            var row = MyExGrid.GetSelectedDataFirst<GridTargetPackageItem>();

            return Result.Success(row);
        }

        public void SetValue(GridTargetPackageItem data)
        {
        }

        /// <summary>
        /// The popup's result hook simply returns the value from GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
