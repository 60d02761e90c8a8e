/*
 * Builds the item lists that fill the editor's drop-down boxes, and the column lists used for
 * batch editing. Enum-based sources turn each enum value into a JwComboBoxItem: the display text
 * comes from GetAttachBinderData or the member name, and the key is the integer value as text.
 * Other sources copy entries from static tables such as WordEditSource, UrlEditSource,
 * BatchColumnSource, SDK.MatchTypeManager and AppConfig.AccountList. The ELocalMateriayType
 * switches pick one table per material type. For Account or a type with no case, they fall back to
 * an empty collection. The Select_* and Contain_* batch tables each feed two outputs: a list of
 * titles for display and a list of SqlColumn objects.
 */
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.Account;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    /// <summary>
    /// Holds no state of its own. Every method builds and returns a new list, so a caller can add
    /// to or remove from the returned list without changing what later calls return.
    /// </summary>
    public class CommonDataSource
    {
        /// <summary>
        /// 获取搜狗流量分流的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetJoinUnionDataSource()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            // Items follow the order GetEnumValues returns. An enum value whose integer is 2
            // yields Key "2", so a selection maps back by parsing the key and casting it to
            // EJoinUnion.
            foreach (var item in typeof(EJoinUnion).GetEnumValues())
            {
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = ((EJoinUnion)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 选中类型
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetSelectTypeDataSource(bool aIsJxs = false)
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            foreach (var item in typeof(EExportSelectType).GetEnumValues())
            {
                // The value 3 is dropped unless aIsJxs is true. With the default false, the box
                // offers one item fewer than the enum has values.
                if ((EExportSelectType)3 == (EExportSelectType)item && !aIsJxs)
                { continue; }
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = ((EExportSelectType)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 导出文件类型
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetExportFileTypeDataSource()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            foreach (var item in typeof(EExportFileType).GetEnumValues())
            {
                // The value 1 is skipped on every call, since no parameter controls it. Every
                // other EExportFileType value appears.
                if ((EExportFileType)1 == (EExportFileType)item)
                { continue; }
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = ((EExportFileType)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 获取账户搜索条件数据源
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetAccDataSource()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            // The account list is read when the method is called, so the items reflect the
            // accounts loaded at that moment. An empty AccountList gives an empty item list.
            foreach (var item in AppConfig.AccountList)
            {
                // The account name is shown to the user and the Aid, as text, is the key used to
                // identify the selection.
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = item.AName,
                    Key = item.Aid.ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 获取搜狗流量暂停的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetPauseDataSource()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            // Same enum-to-item pattern as GetJoinUnionDataSource, applied to EPause.
            foreach (var item in typeof(EPause).GetEnumValues())
            {
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = ((EPause)item).GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// Generic form for any enum T. Here Content is the member name from ToString rather than
        /// the attached binder text. GetEnumValues throws ArgumentException when T is not an enum
        /// type, and the (int) unboxing only succeeds when T's underlying type is int.
        /// </summary>
        internal static IEnumerable<JwComboBoxItem> IEnumNoticeTypeDataSource<T>()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            foreach (var item in typeof(T).GetEnumValues())
            {
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = item.ToString(),
                    Key = ((int)item).ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 获取搜狗账户设置–匹配设置的数据源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetMatchTypeDataSource()
        {
            List<JwComboBoxItem> lstJwComboBoxItem = new List<JwComboBoxItem>();
            // Walks every match type held by SDK.MatchTypeManager, including ones that this box
            // must not offer.
            foreach (var item in SDK.MatchTypeManager.AllMatchTypes)
            {
                // Entries whose sgType is -1 are left out of the list entirely.
                if (item.sgType == -1)
                {
                    continue;
                }
                // The key is the entry's type field, not sgType. For example, an entry with type 1
                // and sgType 0 produces Key "1", with sgDesc as the visible text.
                JwComboBoxItem jwComboBoxItem = new JwComboBoxItem()
                {
                    Content = item.sgDesc,
                    Key = item.type.ToString()
                };
                lstJwComboBoxItem.Add(jwComboBoxItem);
            }
            return lstJwComboBoxItem;
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetSeniorEditSourceByType(ELocalMateriayType type)
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            // dic starts as an empty dictionary. Account, and any type without a case, therefore
            // reach the loop with nothing to add and return an empty list rather than null.
            Dictionary<string, SeniorEditModel> dic = new Dictionary<string, SeniorEditModel>();
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //ignore
                    break;
                case ELocalMateriayType.Plan:
                    dic = WordEditSource.PlanEditSource;
                    break;
                case ELocalMateriayType.Group:
                    dic = WordEditSource.GroupEditSource;
                    break;
                case ELocalMateriayType.Keyword:
                    dic = WordEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.Idea:
                    dic = WordEditSource.IdeaEditSource;
                    break;
                case ELocalMateriayType.自定义表格皇冠样式:
                    {
                        dic = WordEditSource.CrownStyleEditSource;
                    }
                    break;
                case ELocalMateriayType.自定义表格皇冠榜单:
                    dic = WordEditSource.CrownListEditSource;
                    break;
                case ELocalMateriayType.自定义表格皇冠关键词:
                    dic = WordEditSource.CrownCommonKeyEditSource;
                    break;
            }
            // Each dictionary entry becomes one item. The dictionary key becomes the item key,
            // SeniorEditModel.Content the visible text, and Tag carries the Column so the caller
            // knows which column the choice edits.
            foreach (var item in dic)
            {
                list.Add(new JwComboBoxItem() { Content = item.Value.Content, Key = item.Key, Tag = item.Value.Column });
            }
            return list;
        }

        /// <summary>
        /// 获取数据源
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetURLEditSourceByType(ELocalMateriayType type)
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            // Follows GetSeniorEditSourceByType but reads the UrlEditSource tables. Plan and Group
            // have no URL table, so they return an empty list, just as Account does.
            Dictionary<string, SeniorEditModel> dic = new Dictionary<string, SeniorEditModel>();
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //ignore
                    break;
                case ELocalMateriayType.Plan:
                    //no URL setting
                    break;
                case ELocalMateriayType.Group:
                    //no URL setting
                    break;
                case ELocalMateriayType.Keyword:
                    dic = UrlEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.Idea:
                    dic = UrlEditSource.IdeaEditSource;
                    break;
                case ELocalMateriayType.自定义表格皇冠样式:
                    {
                        dic = UrlEditSource.CrownStyleEditSource;
                    }
                    break;
                case ELocalMateriayType.自定义表格皇冠榜单:
                    dic = UrlEditSource.CrownListEditSource;
                    break;
                case ELocalMateriayType.自定义表格皇冠关键词:
                    dic = UrlEditSource.CrownCommonKeyEditSource;
                    break;
            }
            // Same conversion as in GetSeniorEditSourceByType, with the Column placed in Tag.
            foreach (var item in dic)
            {
                list.Add(new JwComboBoxItem() { Content = item.Value.Content, Key = item.Key, Tag = item.Value.Column });
            }
            return list;
        }

        /// <summary>
        /// 获取批量修改列——驼峰
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetBatchColumnComboxItemsByType(ELocalMateriayType type)
        {
            // list starts empty, so Account and the custom-table types, which have no case here,
            // yield no names.
            List<BatchColumnSourceModel> list = new List<BatchColumnSourceModel>();
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //ignore
                    break;
                case ELocalMateriayType.Plan:
                    list = BatchColumnSource.Select_Plan_Source;//提交
                    break;
                case ELocalMateriayType.Group:
                    list = BatchColumnSource.Select_Group_Source;//提交
                    break;
                case ELocalMateriayType.Keyword:
                    list = BatchColumnSource.Select_Keyword_Source;//提交
                    break;
                case ELocalMateriayType.Idea:
                    list = BatchColumnSource.Select_Idea_Source;//提交
                    break;
            }
            // Returns only titles. The matching SqlColumn objects come from GetSelectColumnsByType
            // over the same Select_* list, and both keep the list order, so title n corresponds to
            // column n.
            return GetName(list);//展示在下拉框
        }

        /// <summary>
        /// 获取批量修改列——非驼峰
        /// </summary>
        /// <returns></returns>
        internal static List<string> GetBatchColumnComboxItemByType(ELocalMateriayType type)
        {
            // Same as GetBatchColumnComboxItemsByType but over the Contain_* sets. Its titles pair
            // index by index with the columns returned by GetContainColumnsByType.
            List<BatchColumnSourceModel> list = new List<BatchColumnSourceModel>();
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //no contain data
                    break;
                case ELocalMateriayType.Plan:
                    list = BatchColumnSource.Contain_Plan_Source;//计划
                    break;
                case ELocalMateriayType.Group:
                    list = BatchColumnSource.Contain_Group_Source;//提交
                    break;
                case ELocalMateriayType.Keyword:
                    list = BatchColumnSource.Contain_Keyword_Source;//提交
                    break;
                case ELocalMateriayType.Idea:
                    list = BatchColumnSource.Contain_Idea_Source;//提交
                    break;
            }
            return GetName(list);
        }

        /// <summary>
        /// ForegoingColumn maps to the Select_* columns and ContainColumn to the Contain_* columns.
        /// Any other EBatchEditSelectType value gets an empty list.
        /// </summary>
        internal static List<SqlColumn> GetBatchColumnsByType(EBatchEditSelectType state, ELocalMateriayType type)
        {
            switch (state)
            {
                case EBatchEditSelectType.ForegoingColumn:
                    return GetSelectColumnsByType(type);
                case EBatchEditSelectType.ContainColumn:
                    return GetContainColumnsByType(type);
                default:
                    return new List<SqlColumn>();
            }
        }

        /// <summary>
        /// 获取批量修改列——驼峰
        /// </summary>
        /// <returns></returns>
        internal static List<SqlColumn> GetSelectColumnsByType(ELocalMateriayType type)
        {
            // Account breaks out of the switch and, like any type without a case, reaches the
            // empty list at the end. The listed types project each model's Column into a new list.
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //ignore
                    break;
                case ELocalMateriayType.Plan:
                    // 计划
                    return (from c in BatchColumnSource.Select_Plan_Source select c.Column).ToList();//提交
                case ELocalMateriayType.Group:
                    return (from c in BatchColumnSource.Select_Group_Source select c.Column).ToList();//提交
                case ELocalMateriayType.Keyword:
                    return (from c in BatchColumnSource.Select_Keyword_Source select c.Column).ToList();//提交
                case ELocalMateriayType.Idea:
                    return (from c in BatchColumnSource.Select_Idea_Source select c.Column).ToList();//提交
            }
            return new List<SqlColumn>();
        }

        /// <summary>
        /// 获取批量修改列——非驼峰
        /// </summary>
        /// <returns></returns>
        internal static List<SqlColumn> GetContainColumnsByType(ELocalMateriayType type)
        {
            // Mirrors GetSelectColumnsByType over the Contain_* sets, with the same empty-list
            // fallback for Account and unlisted types.
            switch (type)
            {
                case ELocalMateriayType.Account:
                    //no contain data
                    break;
                case ELocalMateriayType.Plan:
                    return (from c in BatchColumnSource.Contain_Plan_Source select c.Column).ToList();
                case ELocalMateriayType.Group:
                    return (from c in BatchColumnSource.Contain_Group_Source select c.Column).ToList();
                case ELocalMateriayType.Keyword:
                    return (from c in BatchColumnSource.Contain_Keyword_Source select c.Column).ToList();
                case ELocalMateriayType.Idea:
                    return (from c in BatchColumnSource.Contain_Idea_Source select c.Column).ToList();
            }
            return new List<SqlColumn>();
        }

        /// <summary>
        /// ModuleBatchAdd's names for the batch-add column titles of the two tabs (select: the
        /// Select_* set; add: the Contain_* set) and for the columns of one tab.
        /// </summary>
        internal static List<string> GetPlanNames(ELocalMateriayType type) => GetBatchColumnComboxItemsByType(type);
        /// <summary>
        /// Forwards to GetBatchColumnComboxItemByType, so it yields the Contain_* titles for the
        /// given type.
        /// </summary>
        internal static List<string> GetGroupNames(ELocalMateriayType type) => GetBatchColumnComboxItemByType(type);
        /// <summary>
        /// Forwards unchanged to GetBatchColumnsByType, so the same state and type rules apply.
        /// </summary>
        internal static List<SqlColumn> GetColumnNames(EBatchEditSelectType state, ELocalMateriayType type) => GetBatchColumnsByType(state, type);

        /// <summary>
        /// Turns each model into a display title in list order. An empty input gives an empty
        /// result.
        /// </summary>
        private static List<string> GetName(List<BatchColumnSourceModel> aModels)
        {
            List<string> list = new List<string>();
            foreach (var item in aModels)
            {
                string name = item.Column.Title;
                // Required columns get the full-width parenthesized suffix appended, so a required
                // column titled "Name" shows as "Name（必填）". Any code that matches a chosen title
                // back to its column must allow for this suffix.
                if (item.IsRequired)
                {
                    name += "（必填）";
                }
                list.Add(name);
            }
            return list;
        }

        /// <summary>
        /// 获取跟踪 URL 设置 的搜索附加条件下关键词的下拉数据源
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetTrackURLKeyWordSource()
        {
            List<JwComboBoxItem> list = new List<JwComboBoxItem>();
            // Each entry of the track-URL keyword table becomes one item. Unlike the edit sources,
            // Content is the entry's ColumnName and Tag carries its SpellType instead of a column.
            foreach (var item in UrlEditSource.TrackURLKeyWordSource)
            {
                list.Add(new JwComboBoxItem() { Content = item.Value.ColumnName, Key = item.Key, Tag = item.Value.SpellType });
            }
            return list;
        }
    }
}
