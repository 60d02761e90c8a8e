/*
 * Lists one account's audience packages in a sortable grid and returns the rows the user selects,
 * refusing any whose id is already in a list the caller supplies. The constructor stores the
 * account id before InitUI runs, because the grid's loader calls GetDataSource, which uses m_accId
 * to pick the table index. GetCrowds has to be called before GetValue for the duplicate check to
 * see existing entries; otherwise `items` stays empty and every selection passes. ResultFilter
 * sends the popup's result request to GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    public partial class Audiences : UserControlPopup, IResultFilter<List<GridAudienceItem>>
    {
        private long m_accId = 0;
        /// <summary>
        /// Holds the entries the caller already has, as set by GetCrowds. Their Key strings are
        /// compared against selected audience ids.
        /// </summary>
        public List<Prilarix.Common.KeyValueItem> items = new List<Prilarix.Common.KeyValueItem>();
        public long AccId
        {
            get { return m_accId; }
            set { m_accId = value; }
        }

        public Audiences(long aAccId)
        {
            // Assigned before InitUI because the loader installed there reads m_accId.
            AccId = aAccId;

            InitializeComponent();

            InitUI();


        }
        private void InitUI()
        {
            // A failure while building the grid is reported through Error rather than thrown, so
            // construction still completes.
            try
            {

                List<Prilarix.ExControl.ExGridMemColumn> columns = new List<Prilarix.ExControl.ExGridMemColumn>();

                columns.Add(new Prilarix.ExControl.ExGridMemColumn("GroupId", "人群包ID", ExTemplateType.TextValue, true, new Prilarix.ExControl.ExGridMemSortDigit(), null));
                columns.Add(new Prilarix.ExControl.ExGridMemColumn("GroupName", "人群包名称", ExTemplateType.TextValue, true, new Prilarix.ExControl.ExGridMemSortText(), null));
                columns.Add(new Prilarix.ExControl.ExGridMemColumn("AudienceType", "类型", ExTemplateType.Text, false, new ExGridMemSortText(null), null));
                columns.Add(new Prilarix.ExControl.ExGridMemColumn("CreateTime", "创建时间", ExTemplateType.Text, false, new ExGridMemSortText(null), null));

                // The initial sort is descending on the group-name column, and the last argument
                // is passed as 0.
                this.MyExGrid.InitDataGrid(columns, new JwDataGridColumnSort("人群包名称", ListSortDirection.Descending), 0);
                // The loader queries again on each refresh and converts the list to an array for
                // the grid.
                this.MyExGrid.LoadDataSource = () => { return GetDataSource().ToArray(); };

                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                Error(MethodInfo.GetCurrentMethod(), ex);
            }
        }

        public void GetCrowds(List<Prilarix.Common.KeyValueItem> _items)
        {
            items = _items;
        }

        List<GridAudienceItem> GetDataSource()
        {
            List<GridAudienceItem> source = new List<GridAudienceItem>();
            #region
            SqlColumn[] column = new SqlColumn[] { MaterialExtAudiencePackage.GroupId,//人群包ID
                                                    MaterialExtAudiencePackage.GroupName,//群包名字
                                                    MaterialExtAudiencePackage.CreateTime,// 创建时间
                                                    MaterialExtAudiencePackage.GroupTypeDesc}; //群包类型

            // Only rows whose GroupStatus equals 3 are read.
            var where = new WhereBuilder();
            where.And(MaterialExtAudiencePackage.GroupStatus == 3);  /*人群包信息*/

            Command upcmd = MaterialExtAudiencePackage.Select(column);
            upcmd.WhereBuilder = where;

            // The table index comes from DBKeyHelper using the account id. If ExecuteDataReader
            // returns null, the ?. yields null and the method returns an empty list.
            IEnumerable<DataReaderItem> reader = upcmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, m_accId))?.Read();
            if (reader == null)
            {
                return new List<GridAudienceItem>();
            }

            GridAudienceItem item;
            // This value is static, so it is shared by all instances. It counts the rows read by
            // the most recent GetDataSource call.
            adds = 0;
            foreach (DataReaderItem row in reader)
            {
                adds++;
                item = new GridAudienceItem();
                // The id column is cast to string and converted with 0 passed as the default
                // value.
                item.AudienceId = MyConvert.ToLong((string)row[MaterialExtAudiencePackage.GroupId], 0);
                item.AudienceType = row[MaterialExtAudiencePackage.GroupTypeDesc].ToString();
                item.AudienceName = row[MaterialExtAudiencePackage.GroupName].ToString();
                // Creation time is reformatted to the "yyyy-MM-dd HH:mm:ss" pattern for display.
                item.CreateTime = MyConvert.ToDateTime((string)row[MaterialExtAudiencePackage.CreateTime]).ToString("yyyy-MM-dd HH:mm:ss");
                source.Add(item);
            }
            return source;
            #endregion
        }
        #region 自定义UserControlPopup
        public static int adds { get; set; }
        Result<List<GridAudienceItem>> result = new Result<List<GridAudienceItem>>();
        public Result<List<GridAudienceItem>> Result
        {
            get { return result; }
            private set { result = value; }
        }
        /// <summary>
        /// Compares each selected item's AudienceId, as a decimal string, with every Key in
        /// `items`. The first match returns a Fail naming that package. For example, selecting id
        /// 42 when `items` holds Key "42" fails, but Key "042" would not match.
        /// </summary>
        public Result<List<GridAudienceItem>> GetValue()//获取所有人群包信息
        {
            List<GridAudienceItem> items_ = this.MyExGrid.GetSelectedDataList<GridAudienceItem>();
            foreach (var item in items_)
            {
                foreach (var item_ex in items)
                {
                    if (item.AudienceId.ToString() == item_ex.Key)
                    {
                        return this.Result.Fail(string.Format("<<{0}>>的ID:<<{1}>>与添加列表中的人群包的ID相同，无法再次添加！", item.AudienceName, item.AudienceId));
                    }
                }
            }
            // This is reached only when no selected id matches, and it returns the whole
            // selection.
            return this.Result.Success(items_);

        }
        public void SetValue(List<GridAudienceItem> data)//设置人群包信息
        {
           
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
    }
}
