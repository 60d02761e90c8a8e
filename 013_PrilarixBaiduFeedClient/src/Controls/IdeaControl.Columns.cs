/*
 * Sets up the creative grid: column layout, search filters, row loading and saving edits.
 * SetColumn turns each SQL column into a grid column plus a matching advanced-search type, and any
 * name it does not list becomes a numeric column. GetIndex, GetItems and NewItem pass the grid's
 * requests to shared helpers. UpdateValue returns a progress job that runs in order: compare with
 * the cached item, push to the remote service when the feed-side fields differ, write the
 * database, log, then refresh the cache on the UI thread. The last members refresh the grid and
 * load saved search templates.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls;

public partial class IdeaControl : MainControlContent
{
    static IdeaControl()
    {
        // rJuzUm8GC8 gets five ColumnConfigEnum values in this order: Idea, Plan, Unit, Keyword,
        // Object.
        rJuzUm8GC8 = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.Idea,
            ColumnConfigEnum.Plan,
            ColumnConfigEnum.Unit,
            ColumnConfigEnum.Keyword,
            ColumnConfigEnum.Object
        };
        pd8zlII4or = new();
    }

    #region DataGrid

    private void SetColumn(SqlColumn td, out ExGridDataColumn column, out MSearchColumnType sct)
    {
        try
        {
            // Lowercasing makes the case labels match whatever casing the name has. The suffix
            // checks in the default branch use td.Name as given, not the lowered copy.
            switch (td.Name.ToLower())
            {
                case "originalpic":
                    DataTemplate dataImage = null;
                    // The template is assigned inside the delegate and read on the next statement,
                    // so this step relies on the invoke having finished. The "as" cast leaves null
                    // if the resource is not a DataTemplate.
                    InvokeHelper.Invoke(() =>
                    {
                        dataImage = this.FindResource("Template_IdeaImage") as DataTemplate;
                    }, this, true, DispatcherPriority.Normal);
                    column = new ExGridDataColumn(td, dataImage
                        , false, true, null);
                    // The image column gets no grid filter and no search type, so it cannot be
                    // searched.
                    sct = null;
                    break;
                case "ideatitle"://创意标题
                    DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = this.FindResource("Template_IdeaTitle") as DataTemplate;
                    }, this, true, DispatcherPriority.Normal);
                    column = new ExGridDataColumn(td, dataTemplate
                        , true, true, new ExGridDataFilterText());
                    sct = new MSearchColumnType(td, FilterEnum.Text);//创意标题
                    break;

                // These text columns differ from the next group only in the first boolean passed
                // to ExGridDataColumn.
                case "source":
                case "description1":
                case "description2":
                case "createtime":
                    column = new ExGridDataColumn(td
                        , true, true, new ExGridDataFilterText());
                    sct = new MSearchColumnType(td, FilterEnum.Text);
                    break;
                case "modifytime":
                case "idea"://物料
                case "campaign"://计划
                case "adgroup"://单元
                case "actiontype":
                case "materialtype":
                case "ideastatus"://移动账户配置状态
                case "campaignstatus":
                case "adgroupstatus":
                case "unionsitestatus":
                case "phonestatus":
                case "originaldomain"://微信落地页（PC端网页）
                case "successurl"://微信落地页（Mobile端网页）
                case "landingpagetype":
                case "visiturl":
                case "mobileurl":
                case "deletestatus":
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterText());
                    sct = new MSearchColumnType(td, FilterEnum.Text);
                    break;
                // The filter items come from CommonFilterHelper, and the same list is shared by
                // the grid filter and the search column so both offer identical choices.
                case "pausestatus":
                    var plopItems = CommonFilterHelper.GetFilter(BaiduFeedEnum.PauseStatus);
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterEnum(plopItems));
                    sct = new MSearchColumnType(td, FilterEnum.Enum, plopItems);
                    break;
                case "openstatus":
                    var osopItems = new List<MEnumFilterItem>
                    {
                        new MEnumFilterItem { Text = "开启", Value =0 },
                        new MEnumFilterItem { Text = "暂不开启", Value =1 }
                    };
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterEnum(osopItems));
                    sct = new MSearchColumnType(td, FilterEnum.Enum, osopItems);
                    break;
                case "offlinestatus":
                // The memo column reuses the two offline-status choices, values 0 and 1.
                case "ex_idea_plan_unit_memo":
                    var ofopItems = new List<MEnumFilterItem>
                    {
                        new MEnumFilterItem { Text = "用户离线", Value =0 },
                        new MEnumFilterItem { Text = "账户在线", Value =1 }
                    };
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterEnum(ofopItems));
                    sct = new MSearchColumnType(td, FilterEnum.Enum, ofopItems);
                    break;
                case "templateid":
                    var tid = CommonFilterHelper.GetFilter(BaiduFeedEnum.TemplateId);
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterEnum(tid));
                    sct = new MSearchColumnType(td, FilterEnum.Enum, tid);
                    break;
                case "phonestyle"://创意样式
                // Both names use the PhoneStyle item list.
                case "type"://创意形式
                    var ppopItems = CommonFilterHelper.GetFilter(BaiduFeedEnum.PhoneStyle);
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterEnum(ppopItems));
                    sct = new MSearchColumnType(td, FilterEnum.Enum, ppopItems);
                    break;

                case "ex_idea_plan_unit":
                    // The grid uses a percent-aware digit filter, but advanced search treats the
                    // column as a plain Digit.
                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterDigitPercent());
                    sct = new MSearchColumnType(td, FilterEnum.Digit);
                    break;
                default:
                    // Every unlisted column is treated as a numeric metric. The unit suffix
                    // changes only the title given to the search column, not the grid column. For
                    // example, a name ending in "ctr" with title "X" gives the search title
                    // "X(%%)". The "cost" check runs first, so a name matching several suffixes
                    // takes the yuan suffix.
                    var title = td.Title;

                    if (td.Name.EndsWith("cost"))
                    {
                        title += "(元)";
                    }
                    else if (td.Name.EndsWith("ctr"))
                    {
                        title += "(%%)";
                    }
                    else if (td.Name.EndsWith("conversiontransrate"))
                    {
                        title += "(%%)";
                    }

                    column = new ExGridDataColumn(td
                        , false, true, new ExGridDataFilterDigit());
                    sct = new MSearchColumnType(td, FilterEnum.Digit, null, title);
                    break;
            }
        }
        catch (Exception exc)
        {
            // On any exception both outputs come back null, so callers must handle a null column
            // and a null search type.
            column = null;
            sct = null;
            LogManager.Error("SetColumn", exc);
        }
    }

    private SearchIndex[] GetIndex(ExGridDataCondition gridDataCondition)
    {
        return GetIndexCommon(gridDataCondition);
    }


    private IJwDataGridItem[] GetItems(ExGridDataCondition gridDataCondition)
    {
        // Uses the same indexes as GetIndex, turned into IdeaItem rows through ot0zeVieOc.
        var res =
            ot0zeVieOc.GetIndexs<IdeaItem>(
                GetIndexCommon(gridDataCondition));

        return res;
    }


    private IJwDataGridItem NewItem(ExGridDataCondition gridDataCondition
        , List<IJwDataGridItem> gridDataCollection)
    {
        return NewItemCommon(gridDataCondition, gridDataCollection);
    }


    private IProgress UpdateValue(SelectedIndex<IdeaEdit> item)
    {
        // Nothing runs here. The returned job does its work only when the caller starts
        // StartRunFunction.
        var sp = new Prilarix.Common.Progress()
        {
            StartRunFunction = (progress, setProgress) =>
            {
                //若与原数据无差异直接返回
                var o = DataCache.GetValue<IdeaItem>((Key)item.Index);
                // If the edit equals the cached item, the job succeeds without touching the remote
                // service, the database, the log or the cache.
                if (o.Compare(item.Value))
                {
                    return new OperateResult() { State = OperateState.Success };
                }

                // oValue is built before the database update and is later handed to the log as the
                // value before the edit.
                var oValue = DataCache.Clone(o, this.Database);

                IdeaEdit ai = item.Value;
                OperateResult res = new OperateResult() { State = OperateState.Success };
                // The using declaration disposes the client when the delegate returns, on every
                // path, including early returns.
                using var client = new IdeaClient(AccountElse.AccountObject);
                //只推PAUSESTATUS,ADMHTTPURL
                if (o.EqualFeed(item.Value))
                {

                }
                else
                {
                    // The remote update runs only when EqualFeed reports a difference. Otherwise
                    // res stays at the default Success.
                    res = client.Update(ai.ToIdeaType(AccountElse.AccountObject.UserId));
                    if (res.State != OperateState.Success)
                    {
                        // Returning on remote failure leaves the database, the log and the cache
                        // unchanged, so local data never gets ahead of the remote side.
                        return res;
                    }

                    client.Clear();
                }

                //更新数据库
                var update = new Update(item.Value.GetSqlTable(), o, item.Value);
                this.Database.Execute(update);

                //日志
                string userId = DataCache.UserId;
                // The Task from AddAsync is not awaited, so the job goes on without waiting for
                // the log write.
                DatabaseOperateLog.AddAsync(userId
                    , QuaveNor.Ellanix.RelateType.Idea
                    , item.Index
                    , QuaveNor.Ellanix.OperateType.Update
                    , oValue
                    , this.Database);

                //更新FeedCache
                UIDispatcher.Invoke(() => DataCache.UpdateCacheValue(item, item.Value, AccountElse));
                return res;
            }
        };
        return sp;
    }

    #endregion

    #region 按钮区

    private void FreshControl()
    {
        try
        {
            // Any exception from the refresh is logged and swallowed, so a button handler calling
            // this never sees it.
            JwDataGrid_Idea.FreshChontrol();
        }
        catch (Exception exc)
        {
            LogManager.Error("FreshControl", exc);
        }
    }

    #endregion

    #region 高级搜索

    private void LoadSearchTemplates()
    {
        // Templates are read on the calling thread, keyed by dwWzRNlhAR and the current user. Only
        // the combo box update is queued onto the UI thread, and the method does not wait for it.
        var templates = AdvSearchManager.GetSearchTemplates(dwWzRNlhAR
            , DataCache.UserId
            , Prilarix.Data.V3.BaiduFeed.DataBase);
        InvokeHelper.BeginInvoke(() =>
        {
            JwComboBoxSearch_AdvSearch.SetTemplates(templates);
        }, this, true, DispatcherPriority.Normal);
    }

    #endregion
}
