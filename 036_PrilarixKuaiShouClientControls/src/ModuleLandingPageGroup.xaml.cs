/*
 * Shows a popup grid of landing-page groups read from the account's database and returns the
 * selected row as the popup's result. The constructor stores the account id and then InitContol
 * defines the columns and sets CreateMem as the grid's loader before asking it to refresh.
 * CreateMem gets its rows from GetAllAds, which uses AccId to choose the database. ResultFilter
 * hands back GetValue's result, which fails with a message when no row is selected.
 * MLandingPageGroupItem gives each column its value by property name and uses GroupId as the row
 * key.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleLandingPageGroup.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleLandingPageGroup : UserControlPopup, IResultFilter<MLandingPageGroupItem>
    {
        public long AccId { get; set; }
        public ModuleLandingPageGroup(long aAccId)
        {
            Result = new Result<MLandingPageGroupItem>();
            // AccId is assigned before InitContol because the refresh started there goes through
            // CreateMem, which reads AccId to pick the database.
            this.AccId = aAccId;
            this.InitializeComponent();
            this.InitContol();
        }
        private void InitContol()
        {
            try
            {
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>();
                // The property names given here must match the names GetColumnValue checks, or the
                // column shows null.
                columns.Add(new ExGridMemColumn("分页组名称", nameof(MLandingPageGroupItem.GroupName), ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn("数据来源", nameof(MLandingPageGroupItem.GroupSource), ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn("项目名称", nameof(MLandingPageGroupItem.GroupId), ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                // PageCount gets a numeric sorter so that 10 sorts after 9, where the text sorter
                // used on the other columns would put it first.
                columns.Add(new ExGridMemColumn("分页数量", nameof(MLandingPageGroupItem.PageCount), ExTemplateType.TextBlock, true, new ExGridMemSortDigit()));
                this.MyExGrid.InitDataGrid(columns);


                // The loader must be set before ToRefreshData so the refresh has a source to call.
                this.MyExGrid.LoadDataSource = CreateMem;
                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the popup still opens with whatever the grid holds.
                LogHelper.Log.Error("初始化分页数据出错！", ex);
            }
        }

        private MLandingPageGroupItem[] CreateMem()
        {
            return GetAllAds().ToArray();
        }

        private List<MLandingPageGroupItem> GetAllAds()
        {
            List<MLandingPageGroupItem> landingPages = new List<MLandingPageGroupItem>();
            try
            {
                // The query has no filter and reads these four columns from every group row in the
                // chosen database.
                var dataList = Prilarix.Data.V3.KuaiShou.MaterialPageGroup
                    .Select(Prilarix.Data.V3.KuaiShou.MaterialPageGroup.GroupId
                    , Prilarix.Data.V3.KuaiShou.MaterialPageGroup.GroupName
                    , Prilarix.Data.V3.KuaiShou.MaterialPageGroup.GroupSource
                    , Prilarix.Data.V3.KuaiShou.MaterialPageGroup.PageList).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read().ToArray();

                foreach (var item in dataList)
                {
                    var landingPage = new MLandingPageGroupItem();

                    landingPage.GroupId = (string)item[MaterialPageGroup.GroupId];
                    landingPage.GroupName = (string)item[MaterialPageGroup.GroupName];

                    // These casts throw if a column is null or of another type, which the catch
                    // below handles.
                    var source = (int)item[MaterialPageGroup.GroupSource];
                    // Source 1 gets the first label and any other value, such as 0 or 2, gets the
                    // second.
                    landingPage.GroupSource = source == 1 ? "磁力云" : "小鹿星途";

                    var pages = Prilarix.Common.MyJson.Deserialize<MLandingPageGroupItem[]>((string)item[MaterialPageGroup.PageList]);
                    // PageCount is the length of the stored JSON array. A list of three entries
                    // gives 3, and JSON null gives 0.
                    landingPage.PageCount = pages == null ? 0 : pages.Length;

                    landingPages.Add(landingPage);
                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop, but rows already added are still returned.
                LogHelper.Log.Error("获取分页列表时出错！", ex);
            }
            return landingPages;
        }
        public Result<MLandingPageGroupItem> Result { get; private set; }

        public Result<MLandingPageGroupItem> GetValue()
        {
            // Only the first selected row is used, even if several are selected.
            MLandingPageGroupItem item = this.MyExGrid.GetSelectedDataFirst<MLandingPageGroupItem>();
            if (item == null) return Result.Fail("请选择一个方案！");
            return Result.Success(item);
        }

        public void SetValue(MLandingPageGroupItem data)
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
    public class MLandingPageGroupItem : ExGridMemItem
    {
        public string GroupId { get; set; }

        public string GroupName { get; set; }

        public string GroupSource { get; set; }

        public int PageCount { get; set; }

        /// <summary>
        /// Any other column name returns null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (aColumnName == nameof(GroupId))
                return GroupId;
            else if (aColumnName == nameof(GroupName))
                return GroupName;
            else if (aColumnName == nameof(GroupSource))
                return GroupSource;
            else if (aColumnName == nameof(PageCount))
                return PageCount;
            else
                return null;
        }

        public override string GetKey()
        {
            return GroupId;
        }
    }
}
