/*
 * Shows a popup grid of custom audiences for one account and returns the rows the user selects.
 * The constructor stores the account id. Init then defines four columns, sorts by audience id
 * descending and gives GetDataSourceReq to the grid as its loader before asking it to refresh. The
 * loader queries the custom audience table in the database chosen by AccId, keeps rows whose
 * delivery status is 0 and maps each row to a GridAudienceItem. GetValue and ResultFilter wrap the
 * current grid selection in the shared Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;

public partial class Audiences
    : UserControlPopup, IResultFilter<List<GridAudienceItem>>
{
    public long AccId { get; set; }

    public Audiences(long aAccId)
    {
        // Result is created first, so GetValue can call Success on it whatever happens during grid
        // setup.
        Result = new Result<List<GridAudienceItem>>();

        AccId = aAccId;
        InitializeComponent();
        // Init runs after AccId is set because the refresh it triggers queries the database chosen
        // by AccId.
        Init();
    }

    private void Init()
    {
        try
        {
            var ocolumn = new List<ExGridMemColumn>
            {
                new(nameof(GridAudienceItem.AudienceId), "受众ID", ExTemplateType.Text, true,
                    new ExGridMemSortDigit(), null),
                new(nameof(GridAudienceItem.AudienceName), "受众名", ExTemplateType.Text, true,
                    new ExGridMemSortText(), null),
                new(nameof(GridAudienceItem.AudienceType), "受众类型", ExTemplateType.Word, true,
                    new ExGridMemSortText(), null),
                new(nameof(GridAudienceItem.CreateTime), "创建时间", ExTemplateType.Word, true,
                    new ExGridMemSortText(), null)
            };
            // The grid opens sorted by AudienceId descending, so the largest ids are listed first.
            MyExGrid.InitDataGrid(ocolumn, new JwDataGridColumnSort(nameof(GridAudienceItem.AudienceId),
                    ListSortDirection.Descending));
            // The loader is assigned before ToRefreshData so the refresh has a data source to use.
            MyExGrid.LoadDataSource = GetDataSourceReq;
            MyExGrid.ToRefreshData();
        }
        catch (Exception ex)
        {
            // Setup failures are logged and not rethrown, so construction still completes.
            LogHandle.AdLog.Error("选择报名届别", ex);
        }
    }

    private GridAudienceItem[] GetDataSourceReq()
    {
        return GetDataSourceRes().ToArray();
    }

    private List<GridAudienceItem> GetDataSourceRes()
    {
        var list = new List<GridAudienceItem>();
        SqlColumn[] sqlColumns = new SqlColumn[]
        {
            MaterialCustomAudience.CustomAudienceId, MaterialCustomAudience.Name, MaterialCustomAudience.Source,
            MaterialCustomAudience.CreateTime
        };
        var where = new Prilarix.Data.V3.WhereBuilder();
        where.And(MaterialCustomAudience.DeliveryStatus == 0);
        var cc = MaterialCustomAudience.Table.Select(sqlColumns);
        cc.WhereBuilder = where;
        // GetDBIndex maps the account id to the database the query runs against, and each returned
        // row becomes one grid item.
        foreach (var item in cc.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(AccId)).Read())
        {
            GridAudienceItem resitem = new GridAudienceItem();
            resitem.AudienceId = item[MaterialCustomAudience.CustomAudienceId].ToString().ToLong(0);
            resitem.AudienceName = item[MaterialCustomAudience.Name].ToString();
            int source = item[MaterialCustomAudience.Source].ToString().ToInt();
            // The stored source number is cast to ESource and shown as its ToDesc text instead of
            // the raw number.
            resitem.AudienceType = ((ESource)source).ToDesc();
            // CreateTime is read as a DateTime and formatted with a 24-hour clock down to seconds.
            resitem.CreateTime = ((DateTime)item[MaterialCustomAudience.CreateTime]).ToString("yyyy-MM-dd HH:mm:ss");
            list.Add(resitem);
        }

        return list;
    }

    /// <inheritdoc />
    public Result<List<GridAudienceItem>> Result { get; private set; }

    /// <inheritdoc />
    public Result<List<GridAudienceItem>> GetValue()
    {
        // Multiple rows can be selected, and every selected row is returned as a list inside the
        // success result.
        List<GridAudienceItem> selecteds = this.MyExGrid.GetSelectedDataList<GridAudienceItem>();
        return Result.Success(selecteds);
    }

    /// <inheritdoc />
    public override IResult ResultFilter()
    {
        // The popup's override returns the same result as GetValue.
        return GetValue();
    }

    /// <inheritdoc />
    public void SetValue(List<GridAudienceItem> data)
    {
    }
}
