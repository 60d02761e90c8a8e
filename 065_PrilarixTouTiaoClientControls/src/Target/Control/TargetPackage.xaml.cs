/*
 * Shows a popup grid of targeting packages for one account and returns the single row the user
 * selects. Rows are filtered by delivery range and, optionally, by landing type. The constructor
 * stores the account id, range and Isios before Init builds three columns, sorts by package id
 * descending and registers GetDataSourceReq as the grid's loader. The loader reads each package's
 * id and name plus its include and exclude retargeting tag lists. It counts the entries in each
 * JSON list and shows the two counts as one include/exclude string. GetValue and ResultFilter
 * return the first selected row through the shared Result.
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
using Prilarix.TouTiao.Client.Controls.Target.Models;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using SqlColumn = Prilarix.Data.V3.SqlColumn;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Interface;

public partial class TargetPackage
    : UserControlPopup, IResultFilter<GridTargetPackageItem>
{
    public long AccId { get; set; }

    /// <summary>
    /// The constructor overwrites this default. The query casts the value to int, so it must not be
    /// null when the grid loads.
    /// </summary>
    private ELaunchRange? DeliveryRange { get; set; } = default(ELaunchRange);

    /// <summary>
    /// When null, the landing type filter is left out of the query. Otherwise rows must have a
    /// LandingType equal to this value.
    /// </summary>
    private int? Isios { get; set; }

    /// <summary>
    /// Isios defaults to 0 when the caller omits it. Passing null explicitly turns the landing type
    /// filter off.
    /// </summary>
    public TargetPackage(long aAccId, ELaunchRange? aDeliveryRange, int? Isios = 0)
    {
        Result = new Result<GridTargetPackageItem>();

        AccId = aAccId;
        DeliveryRange = aDeliveryRange;
        this.Isios = Isios;
        // The fields are set before Init because the refresh it triggers builds the query from
        // AccId, DeliveryRange and Isios.
        InitializeComponent();
        Init();
    }

    private void Init()
    {
        try
        {
            var ocolumn = new List<ExGridMemColumn>
            {
                new(nameof(GridTargetPackageItem.Id), "定向包ID", ExTemplateType.Text, true,
                    new ExGridMemSortDigit(), null),
                new(nameof(GridTargetPackageItem.Name), "定向包名称", ExTemplateType.Text, true,
                    new ExGridMemSortText(), null),
                new(nameof(GridTargetPackageItem.AudienceCount), "人群包数量", ExTemplateType.Word, true,
                    new ExGridMemSortText(), null)
            };
            MyExGrid.InitDataGrid(ocolumn, new JwDataGridColumnSort(nameof(GridTargetPackageItem.Id),
                    ListSortDirection.Descending));
            // The loader is assigned before ToRefreshData so the refresh has a data source.
            MyExGrid.LoadDataSource = GetDataSourceReq;

            MyExGrid.ToRefreshData();
        }
        catch (Exception ex)
        {
            LogHandle.AdLog.Error("选择报名届别", ex);
        }
    }

    private GridTargetPackageItem[] GetDataSourceReq()
    {
        return GetDataSourceRes().ToArray();
    }

    private List<GridTargetPackageItem> GetDataSourceRes()
    {
        var list = new List<GridTargetPackageItem>();
        // Any failure while querying or parsing is logged, and the rows built up to that point are
        // still returned.
        try
        {
            SqlColumn[] sqlColumns = new SqlColumn[]
            {
                MaterialTargetingPackage.TargetingPackageId, MaterialTargetingPackage.Name,
                Data.V3.TouTiao.MaterialTargeting.RetargetingTagsInclude,
                Data.V3.TouTiao.MaterialTargeting.RetargetingTagsExclude
            };
            // DeliveryRange is always filtered on. If it is null, the cast throws, the catch below
            // logs it and an empty list is returned.
            var where = new Prilarix.Data.V3.WhereBuilder();
            where.And(MaterialTargetingPackage.DeliveryRange == (int)DeliveryRange!);
            where.Condition(Isios != null,
                () => { where.And(MaterialTargetingPackage.LandingType == Isios); });
            var cc = MaterialTargetingPackage.Table.Select(sqlColumns);
            cc.WhereBuilder = where;
            foreach (var item in cc.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(AccId)).Read())
            {
                GridTargetPackageItem resitem = new();
                resitem.Id = item[MaterialTargetingPackage.TargetingPackageId].ToString().ToLong(0);
                resitem.Name = item[MaterialTargetingPackage.Name].ToString();
                var retargetingTagsInclude = item[Data.V3.TouTiao.MaterialTargeting.RetargetingTagsInclude].ToString();
                var retargetingTagsExclude = item[Data.V3.TouTiao.MaterialTargeting.RetargetingTagsExclude].ToString();
                // The counts stay 0 when the tag text is null or empty, so a package with no
                // retargeting tags shows 0/0.
                int retargetingTagsIncludeCount = 0;
                int retargetingTagsExcludeCount = 0;
                if (!string.IsNullOrEmpty(retargetingTagsInclude))
                {
                    // The column holds a JSON array of numeric tag ids, and only its length is
                    // used.
                    var list2 = MyJson.Deserialize<List<long>>(retargetingTagsInclude);
                    retargetingTagsIncludeCount = list2.Count;
                }

                if (!string.IsNullOrEmpty(retargetingTagsExclude))
                {
                    var list3 = MyJson.Deserialize<List<long>>(retargetingTagsExclude);
                    retargetingTagsExcludeCount = list3.Count;
                }

                if (retargetingTagsIncludeCount == 0 && retargetingTagsExcludeCount == 0)
                {
                    resitem.AudienceCount = "0/0";
                }
                else
                {
                    // For example, an include list of [11,12,13] and an empty exclude text give
                    // "3/0".
                    resitem.AudienceCount = $"{retargetingTagsIncludeCount}/{retargetingTagsExcludeCount}";
                }

                list.Add(resitem);
            }
        }
        catch (Exception e)
        {
            LogHandle.AdLog.Error("定向包列表", e);
        }

        return list;
    }

    /// <inheritdoc />
    public Result<GridTargetPackageItem> Result { get; private set; }

    /// <inheritdoc />
    public Result<GridTargetPackageItem> GetValue()
    {
        // Only the first selected row is returned, which matches the single-item result type.
        GridTargetPackageItem one = this.MyExGrid.GetSelectedDataFirst<GridTargetPackageItem>();
        return Result.Success(one);
    }

    /// <inheritdoc />
    public override IResult ResultFilter()
    {
        // The popup's override returns the same result as GetValue.
        return GetValue();
    }

    /// <inheritdoc />
    public void SetValue(GridTargetPackageItem data)
    {
    }
}
