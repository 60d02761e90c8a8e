// 013 GroupControl: the members that its pieces .Buttons/.GridHandlers call and no file holds, written from their
// callers in PlanControl's form (SelectedIndex.Execute over the selected accounts, one progress per
// account on QuaveNor.Baidu.Feed.Group), and the names they call handed on to what the pieces do.
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using EditHelper = global::ClientHelpers.ClientHelper;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using FeedGroup = QuaveNor.Baidu.Feed.Group;
using EIdType = QuaveNor.EIdType;
using EStatus = QuaveNor.EStatus;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl
    {
        /// <summary>.GridHandlers's edit popup's subject (GetSubject): the edited unit's subject, as .GridHandlers reads it for the same popup (BPlan.GetSubjectByGroupId).</summary>
        int? EditSubject
        {
            get
            {
                GroupItem node = GetEditNodeInfo();
                return node == null ? null : Bll.BPlan.GetSubjectByGroupId(node.accountid, node.groupid);
            }
        }

        /// <summary>
        /// The grid column and search type of a unit column (the core's CreateColumn), in PlanControl's
        /// form (GetColumnAndFilterType): ids and names searched as text, pause as 有/无, the report
        /// and price columns as numbers, the unit's settings as text.
        /// </summary>
        void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchColumn)
        {
            string name = sqlColumn.Name.ToLower();
            if (name == "pause")
            {
                var enumList = new List<MEnumFilterItem> { new MEnumFilterItem { Text = "有", Value = 0 }, new MEnumFilterItem { Text = "无", Value = 1 } };
                column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumList));
                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enumList);
            }
            else if (name.StartsWith("convert_") || name.EndsWith("price") || name.EndsWith("bid") || name == "chargefee")
            {
                column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigit());
                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Number);
            }
            else
            {
                column = new ExGridDataColumn(sqlColumn, name == "unitid", true, new ExGridDataFilterText());
                searchColumn = new MSearchColumnType(sqlColumn, FilterEnum.Text);
            }
        }

        /// <summary>.GridHandlers's advanced-search filters of the product/app name (text) and app id (number) columns: the generic value filter, as PlanControl's other columns.</summary>
        WhereBuilder FilterStrWhere(Column column, Prilarix.Control.MSearchFilter filter) => AdvSearchManager.FilterValue(column, filter.FilterItem);

        WhereBuilder FilterLong(Column column, Prilarix.Control.MSearchFilter filter) => AdvSearchManager.FilterValue(column, filter.FilterItem);

        /// <summary>.Buttons's run over the selected units: PlanControl's SelectedIndex.Execute.</summary>
        IResult ExecuteMulti<T>(System.Func<List<QuaveNor.Model.SelectedIndex<T>>> getKeys, System.Func<QuaveNor.Model.SelectedIndex<T>, List<IProgress>> action, string title) => SelectedIndex.Execute(getKeys, action, title);

        /// <summary>The selected units by platform and account (.FilterWhere's GetSelectedIndexes).</summary>
        List<QuaveNor.Model.SelectedIndex<long>> GetSelectedGroupKeys() => GetSelectedIndexes();

        /// <summary>The permission check PlanControl makes (EditHelper.HasPermission).</summary>
        bool CheckAccountPermission(EPermissionOper oper) => EditHelper.HasPermission(oper);

        /// <summary>The one selected unit (.FilterWhere's GetOneData).</summary>
        GroupItem GetGroupData() => GetOneData();

        /// <summary>The edit's unit: the grid's selected row, as the double-click reads it.</summary>
        GroupItem GetEditNodeInfo() => JwDataGrid_Group.GetSelectedData() as GroupItem;

        void ReloadGroups() => RefreshData();

        /// <summary>The export's cell value: the row's value of the column, as written.</summary>
        object GetExportValue(DataReaderItem item, SqlColumn column) => item[column];

        /// <summary>Deletes the account's selected units, in chunks of the platform's limit (PlanControl's delete).</summary>
        List<IProgress> DeleteProgress(QuaveNor.Model.SelectedIndex<long> item)
        {
            return Chunks(item, EOperationType.Delete, ids => FeedGroup.Delete(item.accId, ids.ToArray()));
        }

        /// <summary>Pauses (true) or starts (false) the account's selected units (PlanControl's pause).</summary>
        List<IProgress> PauseProgress(QuaveNor.Model.SelectedIndex<long> item, bool pause, int step)
        {
            return Chunks(item, EOperationType.Edit, ids => FeedGroup.Edit(item.accId, ids.Select(id => new GroupEdit { GroupId = id, Pause = pause }).ToArray()));
        }

        /// <summary>Sets the dialog's bid on the account's selected units: each unit is read (GetInfo), its bid set by ApplyBid, and sent back.</summary>
        List<IProgress> ChangeBids(QuaveNor.Model.SelectedIndex<long> item, MEditPriceItem priceItem, int priceType, int step, double minBid, int pricecType)
        {
            return Chunks(item, EOperationType.Edit, ids =>
            {
                var edits = new List<GroupEdit>();
                foreach (long id in ids)
                {
                    if (GetInfo(item.accId, id, out GroupEdit edit))
                    {
                        ApplyBid(edit, priceItem.Value, priceType, pricecType);
                        edits.Add(edit);
                    }
                }
                return FeedGroup.Edit(item.accId, edits.ToArray());
            });
        }

        /// <summary>Copies the account's selected units into their own plans: each unit is read (GetInfo) and added again (ModuleCopy's Group.Add).</summary>
        List<IProgress> GetCopyProgress(QuaveNor.Model.SelectedIndex<long> item)
        {
            return Chunks(item, EOperationType.Add, ids =>
            {
                var edits = new List<GroupEdit>();
                foreach (long id in ids)
                {
                    if (GetInfo(item.accId, id, out GroupEdit edit))
                    {
                        edit.GroupId = null;
                        edits.Add(edit);
                    }
                }
                return FeedGroup.Add(item.accId, edits.ToArray());
            });
        }

        /// <summary>The units the create popup gives for one account (.FilterWhere's GroupCreateControl_Clicked), added in chunks of the platform's limit, as PlanControl's PlanCreateControl_ClickSubmit adds plans.</summary>
        static List<IProgress> AddProgress(QuaveNor.Model.SelectedIndex<GroupEdit> item)
            => Chunks(item, EOperationType.Add, edits => FeedGroup.Add(item.accId, edits.ToArray()), edit => edit?.GroupName);

        /// <summary>One progress per chunk of the platform's limit; a failed call writes its fails to the progress log, as PlanControl's do.</summary>
        static List<IProgress> Chunks<T>(QuaveNor.Model.SelectedIndex<T> item, EOperationType operation, System.Func<List<T>, Return> call, System.Func<T, string> name = null)
        {
            var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, operation);
            var spList = new List<IProgress>();
            foreach (var idList in ListSplitHelper<T>.SplitByCount(item.keys, quantityLimit))
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    Return rdata = call(idList);
                    if (rdata.Status != EStatus.Success && rdata.Fails != null)
                    {
                        foreach (var fail in rdata.Fails)
                        {
                            sp.WriteLog(EPlatform.百度.ToDesc(), item.accId.ToString(), (name != null ? name(fail.GetItem(idList)) : fail.GetItem(idList).ToString()), fail.Code.ToString(), fail.Message);
                        }
                    }
                    return ProgressState.Completed;
                };
                spList.Add(sp);
            }
            return spList;
        }
    }
}
