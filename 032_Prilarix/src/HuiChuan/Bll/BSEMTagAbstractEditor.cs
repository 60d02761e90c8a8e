/*
 * Builds and runs database commands against an editor table of SEM tag abstract rows keyed by idea
 * id, and against a tag table that records which rows carry pending changes.
 * GetEditorInsertParameter turns a row that was already read into the full insert parameter list,
 * and Insert, Paste, PasteCommand, InsertCommand and Copy all reuse it. Restore and RestoreCommand
 * overwrite an editor row from SEMTagAbstract and IdeaList columns and reset its edit markers.
 * Methods whose names end in Command return the command without executing it, so the caller can
 * batch or run it. The Int32-returning methods execute immediately against the given DBIndex and
 * return ExecuteNonQuery's result. InsertSelectCommand fills the editor table in bulk with an
 * INSERT … SELECT over IdeaList joined to SEMTagAbstract.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// Every member is static and the class holds no fields, so calls share no state beyond the
    /// database reached through each DBIndex argument.
    /// </summary>
    public class BSEMTagAbstractEditor
    {
        /// <summary>
        /// Reads its values from a row produced by the IdeaList join, as in GetJoinSelectCommand or
        /// Selecte, because GroupId and PlanId are taken from IdeaList columns. IdeaId, LocalStatus
        /// and Repeat come from the editor columns. DataTypes is fixed to SEMTagAbstract, and Tags
        /// takes the numeric value of aType.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType) 
        {
            return new Parameter[]
            {
                HuiChuan.Tag.Id == (String)aItem[HuiChuan.SEMTagAbstractEditor.IdeaId],
                HuiChuan.Tag.DataTypes == (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMTagAbstract,
                HuiChuan.Tag.Tags == (int)aType,
                HuiChuan.Tag.LocalStatus == (String)aItem[HuiChuan.SEMTagAbstractEditor.LocalStatus],
                HuiChuan.Tag.RepeatStatus == (String)aItem[HuiChuan.SEMTagAbstractEditor.Repeat],

                HuiChuan.Tag.GroupID == (String)aItem[HuiChuan.IdeaList.GroupId],
                HuiChuan.Tag.PlanID == (String)aItem[HuiChuan.IdeaList.PlanId],
            };
        }

        /// <summary>
        /// Because the join is an inner join, an editor row whose IdeaId has no matching IdeaList
        /// row does not appear in the result.
        /// </summary>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // The caller's column list may mix editor and IdeaList columns, since both tables are
            // joined below.
            Command _Command = HuiChuan.SEMTagAbstractEditor.Select(aColumns.ToArray());
            _Command.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMTagAbstractEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            return _Command;
        }

        /// <summary>
        /// Marks rows rather than removing them: EditorTag is set to ETagType.Delete on every
        /// editor row whose IdeaId is in aIds. Delete below is the method that removes rows.
        /// </summary>
        public static Int32 UpdateTag(DBIndex aIndex,List<long> aIds)
        {
            Command _Command = HuiChuan.SEMTagAbstractEditor.Update(HuiChuan.SEMTagAbstractEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Delete);
            // The condition compares IdeaId against the whole id array, so a single statement
            // covers every listed id.
            _Command.WhereBuilder = HuiChuan.SEMTagAbstractEditor.IdeaId == aIds.ToArray();
            return _Command.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Removes the editor rows whose IdeaId is in aIds, matching on the same array condition as
        /// UpdateTag.
        /// </summary>
        public static Int32 Delete(DBIndex aIndex, List<long> aIds)
        {
            return HuiChuan.SEMTagAbstractEditor.Delete(HuiChuan.SEMTagAbstractEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// The new row keeps the LocalStatus stored in aItem, because no override is passed and
        /// GetEditorInsertParameter falls back to the row's own value.
        /// </summary>
        public static Int32 Insert(DBIndex aIndex, DataReaderItem aItem, Int64 aId)
        {
            return HuiChuan.SEMTagAbstractEditor.Insert(GetEditorInsertParameter(aItem, aId)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same as Insert except that aNewLocal replaces the row's LocalStatus. A null aNewLocal
        /// behaves exactly like Insert.
        /// </summary>
        public static Int32 Paste(DBIndex aIndex, DataReaderItem aItem, Int64 aId, String aNewLocal)
        {
            return HuiChuan.SEMTagAbstractEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Builds the paste command without running it. aCustomDic can replace only TargetUrl,
        /// TargetUrl1 and TargetUrl2; any other entries are ignored.
        /// </summary>
        public static Command PasteCommand(DataReaderItem aItem, Int64 aId,String aNewLocal,Dictionary<SqlColumn,Object> aCustomDic=null)
        {
            return HuiChuan.SEMTagAbstractEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal,aCustomDic));
        }
        /// <summary>
        /// Copies every content column of item into a new row under aId, sets EditorTag to Add, and
        /// takes State from BTag.GetEffectStatus for the Idea material type. For example, with
        /// aCustomDic = {TargetUrl: "u"} and aNewLocal = null, TargetUrl becomes "u", while
        /// TargetUrl1, TargetUrl2 and LocalStatus keep the values in item.
        /// </summary>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item,long aId,String aNewLocal=null,Dictionary<SqlColumn,Object> aCustomDic=null)
        {
            Dictionary<Column, Object> aDic = null;
            if (aCustomDic != null)
            {
                // Re-keys the overrides by each SqlColumn's Column so that the TryGetValue lookups
                // below can use the editor column fields directly. If two SqlColumns map to the
                // same Column, ToDictionary throws an ArgumentException.
                aDic = aCustomDic.ToDictionary(a=>a.Key.Column,a=>a.Value);
            }

            // Only null triggers the fallback. An empty string is not null, so passing "" writes
            // an empty LocalStatus.
            if (aNewLocal == null)
            {
                aNewLocal = (String)item[HuiChuan.SEMTagAbstractEditor.LocalStatus];
            }
            // A single variable serves as the out target for all three lookups. Each TryGetValue
            // overwrites it, and its value is read only when that lookup succeeds, so one column's
            // value never carries over to the next.
            Object value = "";
            return new Parameter[]
            {
                HuiChuan.SEMTagAbstractEditor.IdeaId == (Value)aId,

                HuiChuan.SEMTagAbstractEditor.Title == (String)item[HuiChuan.SEMTagAbstractEditor.Title],
                HuiChuan.SEMTagAbstractEditor.DescText == (String)item[HuiChuan.SEMTagAbstractEditor.DescText],
                HuiChuan.SEMTagAbstractEditor.ShowUrl == (String)item[HuiChuan.SEMTagAbstractEditor.ShowUrl],
                HuiChuan.SEMTagAbstractEditor.TargetUrl == ( (aDic != null&&aDic.TryGetValue(HuiChuan.SEMTagAbstractEditor.TargetUrl,out value))? MyConvert.ToString(value) : (String)item[HuiChuan.SEMTagAbstractEditor.TargetUrl]) ,
                HuiChuan.SEMTagAbstractEditor.Tag1H1 == (String)item[HuiChuan.SEMTagAbstractEditor.Tag1H1],
                HuiChuan.SEMTagAbstractEditor.Text1 == (String)item[HuiChuan.SEMTagAbstractEditor.Text1],
                HuiChuan.SEMTagAbstractEditor.TargetUrl1 == ((aDic != null && aDic.TryGetValue(HuiChuan.SEMTagAbstractEditor.TargetUrl1, out value)) ? MyConvert.ToString(value) : (String)item[HuiChuan.SEMTagAbstractEditor.TargetUrl1]),
                HuiChuan.SEMTagAbstractEditor.Tag2H1 == (String)item[HuiChuan.SEMTagAbstractEditor.Tag2H1],
                HuiChuan.SEMTagAbstractEditor.Text2 == (String)item[HuiChuan.SEMTagAbstractEditor.Text2],
                    HuiChuan.SEMTagAbstractEditor.TargetUrl2 == ((aDic != null && aDic.TryGetValue(HuiChuan.SEMTagAbstractEditor.TargetUrl2, out value)) ? MyConvert.ToString(value) : (String)item[HuiChuan.SEMTagAbstractEditor.TargetUrl2]),
                    HuiChuan.SEMTagAbstractEditor.Pause == (String)item[HuiChuan.SEMTagAbstractEditor.Pause],
                    HuiChuan.SEMTagAbstractEditor.ShowMode == (String)item[HuiChuan.SEMTagAbstractEditor.ShowMode],
                    HuiChuan.SEMTagAbstractEditor.RepeatTag == (String)item[HuiChuan.SEMTagAbstractEditor.RepeatTag],

                    HuiChuan.SEMTagAbstractEditor.Repeat == (String)item[HuiChuan.SEMTagAbstractEditor.Repeat],
                    HuiChuan.SEMTagAbstractEditor.EditorTag == (int)Prilarix.HuiChuan.ETagType.Add,
                    HuiChuan.SEMTagAbstractEditor.State == BTag.GetEffectStatus(Prilarix.HuiChuan.Model.ELocalMateriayType.Idea),
                    HuiChuan.SEMTagAbstractEditor.LocalStatus == aNewLocal,
            };
        }


        /// <summary>
        /// Expects a row that carries both IdeaList and SEMTagAbstract columns: Title is read from
        /// IdeaList.Title, and the other text columns from SEMTagAbstract. Pause, ShowMode and
        /// State are parsed to short with 0 as the fallback argument. EditorTag 0 and an empty
        /// LocalStatus reset the edit markers on the restored row.
        /// </summary>
        public static Int32 Restore(DBIndex aIndex, DataReaderItem _Row,Int64 aIdeaId)
        {
            Command item = HuiChuan.SEMTagAbstractEditor.Update(

                            HuiChuan.SEMTagAbstractEditor.Title == MyConvert.ToString(_Row[HuiChuan.IdeaList.Title]),
                            HuiChuan.SEMTagAbstractEditor.DescText == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.DescText]),
                            HuiChuan.SEMTagAbstractEditor.ShowUrl == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.ShowUrl]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl]),
                            HuiChuan.SEMTagAbstractEditor.Tag1H1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Tag1H1]),
                            HuiChuan.SEMTagAbstractEditor.Text1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Text1]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl1]),
                            HuiChuan.SEMTagAbstractEditor.Tag2H1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Tag2H1]),
                            HuiChuan.SEMTagAbstractEditor.Text2 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Text2]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl2 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl2]),

                            HuiChuan.SEMTagAbstractEditor.Pause == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.Pause], 0),
                            HuiChuan.SEMTagAbstractEditor.ShowMode == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.ShowMode], 0),

                            HuiChuan.SEMTagAbstractEditor.EditorTag == 0,
                            HuiChuan.SEMTagAbstractEditor.LocalStatus == "",
                            HuiChuan.SEMTagAbstractEditor.State == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.State], 0)
                            );
            // Limits the overwrite to the single editor row for aIdeaId. Without this condition
            // the update would not be limited to that id.
            item.WhereBuilder = HuiChuan.SEMTagAbstractEditor.IdeaId == aIdeaId;
            return item.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Builds the same update as Restore without executing it, so any change to the column list
        /// must be made in both methods.
        /// </summary>
        public static Command RestoreCommand(DataReaderItem _Row, Int64 aIdeaId)
        {
            Command item = HuiChuan.SEMTagAbstractEditor.Update(

                            HuiChuan.SEMTagAbstractEditor.Title == MyConvert.ToString(_Row[HuiChuan.IdeaList.Title]),
                            HuiChuan.SEMTagAbstractEditor.DescText == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.DescText]),
                            HuiChuan.SEMTagAbstractEditor.ShowUrl == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.ShowUrl]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl]),
                            HuiChuan.SEMTagAbstractEditor.Tag1H1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Tag1H1]),
                            HuiChuan.SEMTagAbstractEditor.Text1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Text1]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl1]),
                            HuiChuan.SEMTagAbstractEditor.Tag2H1 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Tag2H1]),
                            HuiChuan.SEMTagAbstractEditor.Text2 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.Text2]),
                            HuiChuan.SEMTagAbstractEditor.TargetUrl2 == MyConvert.ToString(_Row[HuiChuan.SEMTagAbstract.TargetUrl2]),

                            HuiChuan.SEMTagAbstractEditor.Pause == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.Pause], 0),
                            HuiChuan.SEMTagAbstractEditor.ShowMode == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.ShowMode], 0),

                            HuiChuan.SEMTagAbstractEditor.EditorTag == 0,
                            HuiChuan.SEMTagAbstractEditor.LocalStatus == "",
                            HuiChuan.SEMTagAbstractEditor.State == MyConvert.ToShort((String)_Row[HuiChuan.SEMTagAbstract.State], 0)
                            );
            // Uses the same IdeaId restriction as Restore, so that only the row for aIdeaId is
            // overwritten when the caller executes the command.
            item.WhereBuilder = HuiChuan.SEMTagAbstractEditor.IdeaId == aIdeaId;
            return item;
        }



        //编辑相关
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Starts an update with no assignments. The SET list comes only from aParameters,
            // which replaces the command's parameters when it is not null.
            Command item = HuiChuan.SEMTagAbstractEditor.Update();
            if (aParameters != null)
            {
                item.Parameters = aParameters;
            }
            // When aWhere is null the command keeps whatever condition Update() gave it, because
            // no condition is assigned here. The ExecuteNonQuery result is discarded.
            if (aWhere != null)
            {
                item.WhereBuilder = aWhere;
            }
            item.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 会连接创意表，属性为跟创意表的相同字段
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns,WhereBuilder aWhere=null)
        {
            // Copy passes null for aColumns, so the selected column list is left to what Select
            // does with null.
            Command item = HuiChuan.SEMTagAbstractEditor.Select(aColumns);
            // Joins IdeaList on IdeaId so that the caller can filter and read idea columns. Editor
            // rows with no matching idea are dropped.
            item.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.SEMTagAbstractEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            if (aWhere != null)
            {
                item.WhereBuilder = aWhere;
            }
            return item.ExecuteDataReader(aIndex);
        }



        //复制相关
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            //取旧的一份数据
            DataReaderItem[] items = Selecte(aIndex, null, HuiChuan.SEMTagAbstractEditor.IdeaId == aOldPlanId).Read().ToArray();
            //插到新的一份
            return GetEditorInsertParameter(items.First(), aNewId);
        }


        /// <summary>
        /// The repeat status defaults to 0, and the local status to an empty string when omitted.
        /// The data type is always SEMTagAbstract.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupID, ETagType aType,String aLocal="", long aRepeat = 0)
        {
            // Unlike the row-based overload, the ids here are passed in as longs and RepeatStatus
            // is numeric. Both InsertTagCommand overloads pass aLocalStatus through explicitly, so
            // when they are called without it LocalStatus receives null, not the "" default.
            return new Parameter[]
            {
                HuiChuan.Tag.Id == aId,
                HuiChuan.Tag.PlanID == aPlanId,
                HuiChuan.Tag.GroupID == aGroupID,
                HuiChuan.Tag.DataTypes== (int)Prilarix.HuiChuan.Model.ELocalMateriayType.SEMTagAbstract,
                HuiChuan.Tag.Tags == (int)aType,
                HuiChuan.Tag.LocalStatus == aLocal,
                HuiChuan.Tag.RepeatStatus == aRepeat
            };
        }
        /// <summary>
        /// Builds the same parameters as Insert or Paste, depending on aNewLocal, but returns the
        /// command unexecuted. Note that the id comes first in this signature.
        /// </summary>
        public static Command InsertCommand(Int64 aId, DataReaderItem aItem, String aNewLocal = null)
        {
            return HuiChuan.SEMTagAbstractEditor.Insert(GetEditorInsertParameter(aItem, aId, aNewLocal));
        }
        /// <summary>
        /// The unboxing casts require IdeaList.PlanId and IdeaList.GroupId in the row to hold long
        /// values. Repeat status is always 0.
        /// </summary>
        public static Command InsertTagCommand(long aId, DataReaderItem item, ETagType aType,String aLocalStatus = null)
        {
            return HuiChuan.Tag.Insert(GetEditorTagParameter(aId, (long)item[HuiChuan.IdeaList.PlanId], (long)item[HuiChuan.IdeaList.GroupId], aType, aLocalStatus, 0));
        }

        /// <summary>
        /// Applies whatever assignments _Array holds to the single editor row for aId. Both the SET
        /// list and the row restriction are fixed when this method returns.
        /// </summary>
        public static Command UpdateCommand(Int64 aId, ParameterArray _Array)
        {
            Command _Command = HuiChuan.SEMTagAbstractEditor.Update(_Array.ToArray());
            _Command.WhereBuilder = HuiChuan.SEMTagAbstractEditor.IdeaId == aId;
            return _Command;
        }

        /// <summary>
        /// This signature takes the group id before the plan id, while GetEditorTagParameter
        /// expects the plan id first. The call below therefore swaps them back into the order that
        /// method expects.
        /// </summary>
        public static Command InsertTagCommand(long aId,long newGroupId,long newPlanId, ETagType aType, String aLocalStatus = null)
        {
            return HuiChuan.Tag.Insert(GetEditorTagParameter(aId, newPlanId, newGroupId, aType, aLocalStatus, 0));
        }

        /// <summary>
        /// The SELECT list and the INSERT column list below are matched by position, and both have
        /// 21 entries. The ninth SELECT item, Column.ToValue(0), fills EditorTag with 0, and the
        /// last one, IdeaList.TemplateId, fills StyleType.
        /// </summary>
        public static Command InsertSelectCommand(long[] datas)
        {
            Command command = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId,
                                                HuiChuan.SEMTagAbstract.Pause,
                                                HuiChuan.SEMTagAbstract.State,
                                                HuiChuan.SEMTagAbstract.UpdateTime,
                                                HuiChuan.SEMTagAbstract.ImageLibRelations,
                                                HuiChuan.SEMTagAbstract.AppLibRelations,
                                                HuiChuan.SEMTagAbstract.PhoneLibRelation,
                                                HuiChuan.SEMTagAbstract.NegativeReason,
                                                Column.ToValue(0),
                                                HuiChuan.SEMTagAbstract.Title,
                                                HuiChuan.SEMTagAbstract.DescText,
                                                HuiChuan.SEMTagAbstract.ShowUrl,
                                                HuiChuan.SEMTagAbstract.TargetUrl,
                                                HuiChuan.SEMTagAbstract.Tag1H1,
                                                HuiChuan.SEMTagAbstract.Text1,
                                                HuiChuan.SEMTagAbstract.TargetUrl1,
                                                HuiChuan.SEMTagAbstract.Tag2H1,
                                                HuiChuan.SEMTagAbstract.Text2,
                                                HuiChuan.SEMTagAbstract.TargetUrl2,
                                                HuiChuan.SEMTagAbstract.ShowMode,
                                                HuiChuan.IdeaList.TemplateId);
            // The inner join restricts the copy to ideas that have a SEMTagAbstract row.
            command.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMTagAbstract, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMTagAbstract.IdeaId));
            // When datas is empty, no IdeaId filter is added to the select.
            if (datas.Length != 0)
            {
                // Each id is wrapped in a Value so that the column can be compared against the
                // whole id array in one condition.
                command.WhereBuilder = HuiChuan.IdeaList.IdeaId == datas.Select(a=>new Value(a)).ToArray();
            }
            // Any column added to or removed from either list must be added or removed at the same
            // position in the other, or the values will land in the wrong editor columns.
            return HuiChuan.SEMTagAbstractEditor.InsertSelect(new SqlColumn[]
                                                              {
                                                              HuiChuan.SEMTagAbstractEditor.IdeaId,
                                                              HuiChuan.SEMTagAbstractEditor.Pause,
                                                              HuiChuan.SEMTagAbstractEditor.State,
                                                              HuiChuan.SEMTagAbstractEditor.UpdateTime,
                                                              HuiChuan.SEMTagAbstractEditor.ImageLibRelations,
                                                              HuiChuan.SEMTagAbstractEditor.AppLibRelations,
                                                              HuiChuan.SEMTagAbstractEditor.PhoneLibRelation,
                                                              HuiChuan.SEMTagAbstractEditor.NegativeReason,
                                                              HuiChuan.SEMTagAbstractEditor.EditorTag,
                                                              HuiChuan.SEMTagAbstractEditor.Title,
                                                              HuiChuan.SEMTagAbstractEditor.DescText,
                                                              HuiChuan.SEMTagAbstractEditor.ShowUrl,
                                                              HuiChuan.SEMTagAbstractEditor.TargetUrl,
                                                              HuiChuan.SEMTagAbstractEditor.Tag1H1,
                                                              HuiChuan.SEMTagAbstractEditor.Text1,
                                                              HuiChuan.SEMTagAbstractEditor.TargetUrl1,
                                                              HuiChuan.SEMTagAbstractEditor.Tag2H1,
                                                              HuiChuan.SEMTagAbstractEditor.Text2,
                                                              HuiChuan.SEMTagAbstractEditor.TargetUrl2,
                                                              HuiChuan.SEMTagAbstractEditor.ShowMode,
                                                              HuiChuan.SEMTagAbstractEditor.StyleType
                                                              }, command);
        }
    }
}
