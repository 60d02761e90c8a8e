/*
 * Helpers for syncing senior product detail editor rows. Two query builders inner-join the idea
 * list with the editor table and filter by idea id only when ids are given. UpdateLocalStatus
 * keeps one validation entry per column and returns the list as JSON. BuildParameters assembles an
 * update that can carry such a status string, an image-relation value and a changed editor tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemEditorData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorProductDetails
    {
        #region 公开方法
        
        #endregion
        #region 私有方法
        /// <summary>
        /// True only when the editor tag column holds 0; the cast to int throws if the stored value
        /// is not a boxed int.
        /// </summary>
        private static bool IsNewEditorItem(DBIndex dBIndex, DataReaderItem item)
        {
            if ((int)item[HuiChuan.SEMSeniorProductDetailsEditor.EditorTag] == 0)
            {
                return true;
            }
            return false;
        }
        #endregion
        #region 静态方法
        /// <summary>
        /// Replaces or removes the entry for validColumn and serializes what remains. Example:
        /// entries {Title, E1} and a result for Title with E2 give a single Title entry with E2. A
        /// new list created for null input is not seen by the caller; only the returned JSON
        /// carries it.
        /// </summary>
        private static string UpdateLocalStatus(ValidResult validResult, List<LocalStatusModel> localStatus, string validColumn)
        {
            if (validResult != null)
            {
                if (localStatus == null)
                {
                    localStatus = new List<LocalStatusModel>();
                }
                else
                {
                    localStatus.RemoveAll(a => a.ColumnName == validColumn);
                }
                localStatus.Add(new LocalStatusModel()
                {
                    ColumnName = validColumn,
                    ErrorCode = validResult.ErrorCode,
                });
            }
            else
            {
                if (localStatus != null)
                {
                    localStatus.RemoveAll(a => a.ColumnName == validColumn);
                }
            }
            // An empty or missing list yields an empty string instead of a serialized empty array.
            if (localStatus == null || localStatus.Count == 0)
            {
                return "";
            }
            return $@"{Prilarix.Common.MyJson.SerializeObject(localStatus)}";
        }
        /// <summary>
        /// The caller's column is selected first; the inner join drops ideas that have no editor
        /// row.
        /// </summary>
        private static Command SelectEditorRows(Column ImageLibRelations, List<long> ideaIds)
        {
            Command command = HuiChuan.IdeaList.Select(ImageLibRelations, HuiChuan.IdeaList.GroupId, HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId, HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus, HuiChuan.SEMSeniorProductDetailsEditor.EditorTag);
            command.InnerJoin(HuiChuan.SEMSeniorProductDetailsEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));
            // A null or empty id list applies no filter, so every joined row is read.
            if (ideaIds != null && ideaIds.Count > 0)
            {
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaIds.ToArray();
            }
            return command;
        }
        /// <summary>
        /// An editor tag of 0 is written as 2. The image relations value is added only when
        /// non-null, but LocalStatus is always added, even as null.
        /// </summary>
        private static Parameters BuildParameters(Column sqlColumn, object obj, int EditorTag, string LocalStatus = null, string ImageLibRelations = null)
        {
            ParameterArray parameterArray = new ParameterArray();
            BTag.GetParameter(sqlColumn, obj, ref parameterArray);
            if (EditorTag == 0)
            {
                parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.EditorTag, 2);
            }
            if (ImageLibRelations != null)
            {
                parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.ImageLibRelations, ImageLibRelations);
            }
            parameterArray.Add(HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus, LocalStatus);
            return parameterArray;
        }
        /// <summary>
        /// Same join as SelectEditorRows but driven from the editor table, also returning repeat
        /// tag, target url and title.
        /// </summary>
        private static Command SelectIdeaStatuses(List<long> ideaIds)
        {
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.IdeaId);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.EditorTag);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.LocalStatus);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.RepeatTag);
            sqlColumns.Add(HuiChuan.SEMSeniorProductDetailsEditor.Targeturl);
            sqlColumns.Add(HuiChuan.IdeaList.Title);
            sqlColumns.Add(HuiChuan.IdeaList.GroupId);
            sqlColumns.Add(HuiChuan.IdeaList.PlanId);
            Command command = HuiChuan.SEMSeniorProductDetailsEditor.Select(sqlColumns.ToArray());
            command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorProductDetailsEditor.IdeaId));
            if (ideaIds != null && ideaIds.Count > 0)
            {
                // As above, no ids means no filter.
                command.WhereBuilder = HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == ideaIds.ToArray();
            }
            return command;
        }
        #endregion
        #region 公开属性
        /// <summary>
        /// Reads and writes the shared static ColumnArray, so a set affects every later use of it.
        /// </summary>
        public static SqlColumn[] SelectedColumn
        {
            get { return ColumnArray; }
            set { ColumnArray = value; }
        }
        #endregion 公开属性
        #region 构造函数
        public BSEMSeniorProductDetails()
        {
        }
        #endregion
    }
}
