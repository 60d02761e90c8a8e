/*
 * Lists the landing pages stored for one account in a grid and returns the first selected row. The
 * constructor stores AccId before MyInit, because the grid's load callback reads AccId to choose
 * the database. GetValue fails with a message when nothing is selected, and SetValue does nothing.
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
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 落地页
    /// </summary>
    public partial class ModuleLandingPage : UserControlPopup, IResultFilter<MLandingPageItem>
    {
        public ModuleLandingPage(long aAccId)
        {
            InitializeComponent();

            this.AccId = aAccId;

            this.MyInit();
        }

        #region AccId 账号
        public long AccId { get; set; }

        #endregion

        #region MyInit 初始化
        /// <summary>
        /// 初始化
        /// </summary>
        private void MyInit()
        {
            try
            {
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>();

                // Columns bind to the Id, Name and Url properties of MLandingPageItem. Id uses a
                // numeric sort and the other two use a text sort.
                columns.Add(new ExGridMemColumn("Id", "ID", ExTemplateType.TextBlock, true, new ExGridMemSortDigit()));
                columns.Add(new ExGridMemColumn("Name", "名称", ExTemplateType.TextBlock, true, new ExGridMemSortText()));
                columns.Add(new ExGridMemColumn("Url", "原始链接", ExTemplateType.TextBlock, true, new ExGridMemSortText()));

                this.MyExGrid.InitDataGrid(columns);

                // The loader is assigned before the refresh call, so the first refresh has a
                // source to read from.
                this.MyExGrid.LoadDataSource = LoadAllData;

                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                Win.Global.Log.Error("初始化 MyInit 产生异常", ex);
            }
        }

        private MLandingPageItem[] LoadAllData()
        {
            return GetAllData().ToArray();
        }

        List<MLandingPageItem> GetAllData()
        {
            List<MLandingPageItem> result = new List<MLandingPageItem>();

            try
            {
                // The database index is derived from AccId. The casts expect Id as long and Name
                // and Url as strings. Any exception is logged, and the rows added before it are
                // still returned.
                var drs = MaterialPage.Select(MaterialPage.Id, MaterialPage.Name, MaterialPage.Url).ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(AccId)).Read();

                foreach (var dr in drs)
                {
                    MLandingPageItem item = new MLandingPageItem();
                    item.Id = (long)dr[MaterialPage.Id];
                    item.Name = (string)dr[MaterialPage.Name];
                    item.Url = (string)dr[MaterialPage.Url];

                    result.Add(item);
                }
            }
            catch (Exception ex)
            {
                Win.Global.Log.Error("获取数据 GetAllData 产生异常", ex);
            }

            return result;
        }
        #endregion

        public Result<MLandingPageItem> Result { get; private set; } = new Result<MLandingPageItem>();

        public Result<MLandingPageItem> GetValue()
        {
            // Only the first selected row is returned, even when several are selected.
            MLandingPageItem item = MyExGrid.GetSelectedDataFirst<MLandingPageItem>();

            if (item == null)
            {
                return this.Result.Fail("请至少选择一条记录!");
            }

            return this.Result.Success(item);
        }

        public void SetValue(MLandingPageItem data)
        {
            // 无需实现
            return;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
