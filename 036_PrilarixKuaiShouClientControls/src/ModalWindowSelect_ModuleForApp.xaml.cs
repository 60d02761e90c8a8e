/*
 * Shows a popup grid of the material apps stored for one account and returns the row the user
 * picks. The constructor stores the account id, builds the grid and registers LoadData as its data
 * source, so each refresh queries the app table on the database chosen from that id. GetValue,
 * reached through ResultFilter, returns the first selected row as a success, or a failure when
 * nothing is selected.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Helper;
using Prilarix.Data.V3;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleApp.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleApp : UserControlPopup, IResultFilter<MAppItem>
    {
        private long mAccId;
        public long AccId
        {
            get
            {
                return this.mAccId;
            }
            set
            {
                this.mAccId = value;
            }
        }

        /// <summary>
        /// AccId is assigned before InitGrid because the grid's load delegate reads it to pick the
        /// database. mResult is created first so GetValue can call Fail or Success on it.
        /// </summary>
        public ModuleApp(long aAccId)
        {
            this.mResult = new Result<MAppItem>();
            this.AccId = aAccId;
            this.InitializeComponent();
            this.InitGrid();
        }

        private void InitGrid()
        {
            try
            {
                // Hiding the apply-to-all checkbox here means GetValue leaves IsToAll untouched
                // unless the box is made visible again.
                this.JwCheckBox_IsToAll.Visibility = Visibility.Collapsed;
                List<ExGridMemColumn> columns = new List<ExGridMemColumn>();
                columns.Add(new ExGridMemColumn("Id", "Id", ExTemplateType.Text, true, new ExGridMemSortDigit(null), null, null, null, null, null));
                columns.Add(new ExGridMemColumn("Name", "名称", ExTemplateType.Text, true, new ExGridMemSortText(null), null, null, null, null, null));
                columns.Add(new ExGridMemColumn("Version", "版本", ExTemplateType.DataText, true, new ExGridMemSortText(null), null, null, null, null, null));
                this.MyExGrid.InitDataGrid(columns, null, 0, null, null, null);
                // The delegate is registered before the refresh so that ToRefreshData can pull
                // rows through LoadData.
                this.MyExGrid.LoadDataSource = new ExGridMem.LoadDataSourceDelegate<IExGridMemItem>(this.LoadData);
                this.MyExGrid.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("GetModulItem", ex);
            }
        }

        private MAppItem[] LoadData()
        {
            return this.GetAppItems().ToArray();
        }

        private List<MAppItem> GetAppItems()
        {
            List<MAppItem> list = new List<MAppItem>();
            try
            {
                // Only the id, name and version columns are read, from the database index that
                // DBKeyHelper derives from AccId.
                foreach (DataReaderItem item in MaterialApp.Select(new SqlColumn[]
                {
                    MaterialApp.AppId,
                    MaterialApp.AppName,
                    MaterialApp.AppVersion
                }).ExecuteDataReader(DBKeyHelper.GetDBIndex(this.AccId)).Read())
                {
                    MAppItem modelCls = new MAppItem();
                    // The casts expect a long id and string name and version; if the data does not
                    // fit, the exception is caught below.
                    modelCls.Id = (long)item[MaterialApp.AppId];
                    modelCls.Name = (string)item[MaterialApp.AppName];
                    modelCls.Version = (string)item[MaterialApp.AppVersion];
                    list.Add(modelCls);
                }
            }
            catch (Exception ex)
            {
                // The failure is logged, and the rows read so far are still returned, so the grid
                // shows a partial or empty list instead of an error.
                LogHelper.Log.Error("GetModulItem", ex);
            }
            return list;
        }

        private Result<MAppItem> mResult;
        public Result<MAppItem> Result
        {
            get
            {
                return this.mResult;
            }
            private set
            {
                this.mResult = value;
            }
        }

        public Result<MAppItem> GetValue()
        {
            // Only the first selected row is used, even when several rows are selected.
            MAppItem app = this.MyExGrid.GetSelectedDataFirst<MAppItem>();
            if (app == null)
                return this.Result.Fail("请选择一项");
            if (this.JwCheckBox_IsToAll.Visibility == Visibility.Visible)
                app.IsToAll = this.JwCheckBox_IsToAll.IsChecked.Value;
            return this.Result.Success(app);
        }

        public void SetValue(MAppItem data)
        {
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
