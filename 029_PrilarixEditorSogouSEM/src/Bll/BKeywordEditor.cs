/*
 * Builds and runs the database commands behind the keyword editor table: joined selects, soft and
 * hard deletes, inserts, restores from a source row, duplicate marking and tag-table rows. Most
 * write operations come in pairs, one that executes against a DBIndex and a *Command twin that
 * returns the same command unexecuted, so the two bodies have to be kept identical. Insert and
 * import paths turn a DataReaderItem into a parameter set, validate match type and derive price
 * type from price, and then rewrite destination URLs with the two private URL helpers at the
 * bottom. The tag parameter builders always set the data type to keyword, so the same tag table
 * can hold other material types.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Import;
using QuaveNor.Ellanix.V4;
using QuaveNor.SEM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Editor.SogouSEM.Common;
using EDataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;
namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeywordEditor
    {
        /// <summary>
        /// Selects the given columns from the editor table, inner-joined to the keyword list on
        /// keyword id, so editor rows with no matching list row are left out of the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            Prilarix.Data.V3.Command result = KeywordEditor.Select(aColumns.ToArray());
            result.InnerJoin(
                KeywordList,
                new ColumnPair(KeywordEditor.KeywordId, KeywordList.KeywordId)
            );
            return result;
        }

        /// <summary>
        /// Same inner join as GetJoinCommand, plus a left join to the conversion statistics table.
        /// The left join keeps keywords that have no statistics row; their statistics columns come
        /// back empty instead of the keyword disappearing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command GetJoinCommands(List<SqlColumn> aColumns)
        {
            Prilarix.Data.V3.Command result = KeywordEditor.Select(aColumns.ToArray());
            result.InnerJoin(
                KeywordList,
                new ColumnPair(KeywordEditor.KeywordId, KeywordList.KeywordId)
            );
            result.LeftJoin(
                KeywordReportConvertStatis,
                new ColumnPair(KeywordEditor.KeywordId, KeywordReportConvertStatis.KeywordId)
            );
            return result;
        }

        /// <summary>
        /// Builds a tag row from a joined reader item, which must contain KeywordList.GroupId and
        /// PlanId, for example one read through GetJoinCommand. Keyword, group and plan ids are
        /// read from the item as strings. Local status and repeat status are copied from the editor
        /// columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] GetTagParameter(Prilarix.Data.V3.DataReaderItem item, ETagType aType)
        {
            return
                new Prilarix.Data.V3.Parameter[]
                {
                    Sem.Tag.Id == (string)item[KeywordEditor.KeywordId],
                    Sem.Tag.GroupID == (string)item[KeywordList.GroupId],
                    Sem.Tag.PlanID == (string)item[KeywordList.PlanId],
                    Sem.Tag.DataTypes == (int)EDataType.Keyword,
                    Sem.Tag.Tags == (int)aType,
                    Sem.Tag.LocalStatus == (string)item[KeywordEditor.LocalStatus],
                    Sem.Tag.RepeatStatus == (string)item[KeywordEditor.RepeatTag],
                };
        }
         
        /// <summary>
        /// Overload for callers that already hold the ids as numbers: keyword, group and plan id
        /// come from the arguments, and only local status and repeat tag are still read from the
        /// item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] GetTagParameter(Prilarix.Data.V3.DataReaderItem item, long aKeywordID, long aGroupId, long aPlanID, ETagType aType)
        {
            return
                new Prilarix.Data.V3.Parameter[]
                {
                    Sem.Tag.Id == aKeywordID,
                    Sem.Tag.GroupID == aGroupId,
                    Sem.Tag.PlanID == aPlanID,
                    Sem.Tag.DataTypes == (int)EDataType.Keyword,
                    Sem.Tag.Tags == (int)aType,
                    Sem.Tag.LocalStatus == (string)item[KeywordEditor.LocalStatus],
                    Sem.Tag.RepeatStatus == (string)item[KeywordEditor.RepeatTag],
                };
        }
         
        /// <summary>
        /// Soft delete: sets Tag to Delete on every editor row whose id is in aIds, leaving the
        /// rows in place, and returns the ExecuteNonQuery result. Delete below removes rows
        /// physically instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update(
                KeywordEditor.Tag == (int)ETagType.Delete
            );
            // The id list becomes a single "keyword id in (...)" style condition built from the
            // array.
            cmd.WhereBuilder = KeywordEditor.KeywordId == (aIds.ToArray());
            return cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Same soft-delete update as UpdateToDelete, returned without running so the caller picks
        /// the connection and the moment to execute it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command UpdateToDeleteCommand(List<long> aIds)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update(
                KeywordEditor.Tag == (int)ETagType.Delete
            );
            cmd.WhereBuilder = KeywordEditor.KeywordId == (aIds.ToArray());
            return cmd;
        }
        
        /// <summary>
        /// Physically removes the editor rows whose ids are in aIds and returns the ExecuteNonQuery
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            return KeywordEditor.Delete(
                KeywordEditor.KeywordId == (aIds.ToArray())
            ).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Unexecuted twin of Delete; keep the condition identical to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command DeleteCommand(List<long> aIds)
        {
            return KeywordEditor.Delete(
                KeywordEditor.KeywordId == (aIds.ToArray())
            );
        }

        /// <summary>
        /// Note the default here is isoldID = true, so a plain call takes the branch that also
        /// copies Tabs, while GetInsertParameter itself defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId, string _local = "", bool isoldID = true)
        {
            return KeywordEditor.Insert(GetInsertParameter(aItem, aId, _local, isoldID)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Maps a source row onto a full set of editor columns for an insert under id aId. Tag is
        /// always Insert, both quality fields start as qualified, Status comes from
        /// BTag.GetEffectStatus, and KeyWordCount is the keyword's byte length in Encoding.Default.
        /// The two branches differ only in that the isoldID branch also copies Tabs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] GetInsertParameter(DataReaderItem item, long aId,string _local="", bool isoldID = false)
        {
            // Placeholder only; one of the two branches below always replaces it.
            Prilarix.Data.V3.Parameter[] dataresult = new Parameter[]{};
            // isoldID false gives the list without Tabs. Any column added here must also be added
            // to the else branch, or the two insert paths drift apart.
            if (!isoldID)
            {
                //将新的一些参数加上
                dataresult = new Parameter[]
               {
                    KeywordEditor.KeywordId == aId,
                    KeywordEditor.Keyword == (string)item[KeywordEditor.Keyword],
                    KeywordEditor.Price == (string)item[KeywordEditor.Price],
                    KeywordEditor.PriceType == (string)item[KeywordEditor.PriceType],
                    KeywordEditor.PcDestinationUrl == (string)item[KeywordEditor.PcDestinationUrl],
                    KeywordEditor.MobileDestinationUrl == (string)item[KeywordEditor.MobileDestinationUrl],
                    KeywordEditor.MatchType == (string)item[KeywordEditor.MatchType],
                    KeywordEditor.PcQuality == (int)EMaterialQualityType.Quilified,
                    KeywordEditor.MobileQuality == (int)EMaterialQualityType.Quilified,
                    KeywordEditor.Pause == (string)item[KeywordEditor.Pause],
                    KeywordEditor.RepeatTag == (string)item[KeywordEditor.RepeatTag],
                    KeywordEditor.Repeat == (string)item[KeywordEditor.Repeat],
                    KeywordEditor.Tag == (int)ETagType.Insert,
                    KeywordEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Keyword),
                    KeywordEditor.LeftPriceGuide == (string)item[KeywordEditor.LeftPriceGuide],
                    KeywordEditor.MPriceGuide == (string)item[KeywordEditor.MPriceGuide],
                    KeywordEditor.MiniProgramUrl == (string)item[KeywordEditor.MiniProgramUrl],
                    KeywordEditor.KeyWordCount == Encoding.Default.GetByteCount((string)item[KeywordEditor.Keyword]),//关键词字节数
                    KeywordEditor.LocalStatus == _local,
               };
            }
            else
            {
                //将新的一些参数加上
                dataresult = new Parameter[]
                {
                    KeywordEditor.KeywordId == aId,
                    KeywordEditor.Keyword == (string)item[KeywordEditor.Keyword],
                    KeywordEditor.Price == (string)item[KeywordEditor.Price],
                    KeywordEditor.PriceType == (string)item[KeywordEditor.PriceType],
                    KeywordEditor.PcDestinationUrl == (string)item[KeywordEditor.PcDestinationUrl],
                    KeywordEditor.MobileDestinationUrl == (string)item[KeywordEditor.MobileDestinationUrl],
                    KeywordEditor.MatchType == (string)item[KeywordEditor.MatchType],
                    KeywordEditor.PcQuality == (int)EMaterialQualityType.Quilified,
                    KeywordEditor.MobileQuality == (int)EMaterialQualityType.Quilified,
                    KeywordEditor.Pause == (string)item[KeywordEditor.Pause],
                    KeywordEditor.RepeatTag == (string)item[KeywordEditor.RepeatTag],
                    KeywordEditor.Repeat == (string)item[KeywordEditor.Repeat],
                    KeywordEditor.Tag == (int)ETagType.Insert,
                    KeywordEditor.Status == BTag.GetEffectStatus(QuaveNor.EMaterialType.Keyword),
                    KeywordEditor.LeftPriceGuide == (string)item[KeywordEditor.LeftPriceGuide],
                    KeywordEditor.MPriceGuide == (string)item[KeywordEditor.MPriceGuide],
                    KeywordEditor.MiniProgramUrl == (string)item[KeywordEditor.MiniProgramUrl],
                    KeywordEditor.Tabs == (string)item[KeywordEditor.Tabs],
                    KeywordEditor.KeyWordCount == Encoding.Default.GetByteCount((string)item[KeywordEditor.Keyword]),//关键词字节数
                    KeywordEditor.LocalStatus == _local,
                };
            }
            
            return dataresult;
        }

        /// <summary>
        /// Overwrites editor row aId with the values of the source row _Row, then marks it
        /// unchanged: Tag becomes NoChanged and LocalStatus is cleared. Numeric text that fails to
        /// parse becomes 0 through MyConvert, so a blank price restores as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Restore(DBIndex aIndex, Prilarix.Data.V3.DataReader _Row, long aId)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update(
               KeywordEditor.Keyword == _Row[KeywordList.Keyword].ToString(),
               KeywordEditor.PriceType == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.PriceType], 0)),
               KeywordEditor.Price == (Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Keyword.Price], 0)),
               KeywordEditor.MobileDestinationUrl == _Row[Sem.Keyword.MobileDestinationUrl].ToString(),
               KeywordEditor.MatchType ==  (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.MatchType], 0)),
               KeywordEditor.Pause == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.Pause], 0)),
               KeywordEditor.UpdateTime == (Prilarix.Common.MyConvert.ToDateTime((string)_Row[Sem.Keyword.UpdateTime])),
               KeywordEditor.Tag == (int)(ETagType.NoChanged),
               KeywordEditor.LocalStatus == "",
               KeywordEditor.Status == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.Status], 0)),
               KeywordEditor.Repeat == (Prilarix.Common.MyConvert.ToLong((string)_Row[Sem.Keyword.Repeat], 0)),
               KeywordEditor.MiniProgramUrl == _Row[Sem.Keyword.MiniProgramUrl].ToString(),
               KeywordEditor.PcDestinationUrl == _Row[Sem.Keyword.PcDestinationUrl].ToString(),
               KeywordEditor.KeyWordCount == (string)_Row[Sem.Keyword.KeyWordCount],
               KeywordEditor.Tabs == _Row[Sem.Keyword.Tabs].ToString()
            );
            cmd.WhereBuilder = KeywordEditor.KeywordId == aId;
            return cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Unexecuted twin of Restore. The assignment list must stay identical to Restore's so both
        /// restore paths write the same columns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command RestoreCommand(Prilarix.Data.V3.DataReader _Row , long aId)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update(
               KeywordEditor.Keyword == _Row[KeywordList.Keyword].ToString(),
               KeywordEditor.PriceType == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.PriceType], 0)),
               KeywordEditor.Price == (Prilarix.Common.MyConvert.ToDouble((string)_Row[Sem.Keyword.Price], 0)),
               KeywordEditor.MobileDestinationUrl == _Row[Sem.Keyword.MobileDestinationUrl].ToString(),
               KeywordEditor.MatchType == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.MatchType], 0)),
               KeywordEditor.Pause == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.Pause], 0)),
               KeywordEditor.UpdateTime == (Prilarix.Common.MyConvert.ToDateTime((string)_Row[Sem.Keyword.UpdateTime])),
               KeywordEditor.Tag == (int)(ETagType.NoChanged),
               KeywordEditor.LocalStatus == "",
               KeywordEditor.Status == (Prilarix.Common.MyConvert.ToShort((string)_Row[Sem.Keyword.Status], 0)),
               KeywordEditor.Repeat == (Prilarix.Common.MyConvert.ToLong((string)_Row[Sem.Keyword.Repeat], 0)),
               KeywordEditor.MiniProgramUrl == _Row[Sem.Keyword.MiniProgramUrl].ToString(),
               KeywordEditor.PcDestinationUrl == _Row[Sem.Keyword.PcDestinationUrl].ToString(),
               KeywordEditor.KeyWordCount == (string)_Row[Sem.Keyword.KeyWordCount],
               KeywordEditor.Tabs == _Row[Sem.Keyword.Tabs].ToString()
            );
            cmd.WhereBuilder = KeywordEditor.KeywordId == aId;
            return cmd;
        }

        /// <summary>
        /// Marks duplicates of keyword aParentId. Both statements look for rows in the same plan
        /// and group with matchtype 1, the same keyword text and repeat still -1, skipping rows
        /// whose repeattag is 17 or 27. On each match they set repeattag and repeat to aParentId,
        /// because both format slots receive that value. The first statement handles rows with an
        /// equal price and the second rows with a different price, so together they cover every
        /// price. If aParentId has no row, the subselects yield NULL, the comparisons fail and
        /// nothing is updated. The parent row matches too when its own repeat is -1 and its
        /// matchtype is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            Operation.ExecuteNonQuery(aIndex, new string[] { string.Format(@"update keywordeditor set repeattag = {0}, repeat = {1} where repeat = -1 and repeattag != 17 and repeattag != 27 and  planid = (select planid from keywordeditor where keywordid = {0}) and groupid = (
                                                                               select groupid from keywordeditor where keywordid = {0}) and matchtype = 1 and  keyword = (
                                                                               select keyword from keywordeditor where keywordid = {0}) and price = (select price from keywordeditor where keywordid = {0})", aParentId, aParentId) });
            Operation.ExecuteNonQuery(aIndex, new string[] { string.Format(@"update keywordeditor set repeattag = {0}, repeat = {1} where repeat = -1 and repeattag != 17 and repeattag != 27 and planid = (select planid from keywordeditor where keywordid = {0}) and groupid = (
                                                                               select groupid from keywordeditor where keywordid = {0}) and 
                                                                               matchtype = 1 and keyword = (
                                                                               select keyword from keywordeditor where keywordid = {0}) and price != (select price from keywordeditor where keywordid = {0})", aParentId, aParentId) });
        }

        /// <summary>
        /// Single-parent entry point; it only forwards to SetRepeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Removes duplicate ids so each parent's two update statements run only once. An empty
            // list does nothing.
            aParentIds = aParentIds.Distinct().ToList();
            foreach(long i in aParentIds)
            {
                UpdateTagRepeat(aIndex, i);
            }
        }

        /// <summary>
        /// Generic editor update. A null aParameters or a null aWhere leaves that part of the
        /// command as KeywordEditor.Update() created it; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update();
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder =aWhere;
            }
            cmd.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Unexecuted twin of Update, with the same null handling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Update();
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd;
        }

        /// <summary>
        /// Runs a select on the editor table alone, without the keyword list join, and applies
        /// aWhere only when it is given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            Prilarix.Data.V3.Command cmd = KeywordEditor.Select(aColumns);
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// Reads editor row aOldPlanId and returns insert parameters that copy it under aNewId.
        /// Despite its name, aOldPlanId is matched against KeywordId. It passes isoldID false, so
        /// Tabs is not copied, and LocalStatus is empty. Nothing is inserted here; the caller runs
        /// the insert. If no row matches, First() throws InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] Copy(
            DBIndex aIndex,
            long aOldPlanId,
            long aNewId
        )
        {
            DataReader mDataReader = Selecte(aIndex, null, KeywordEditor.KeywordId == aOldPlanId);
            Prilarix.Data.V3.Parameter[] mEditor = (
                GetInsertParameter(mDataReader.Read().ToArray().First(), aNewId, "",false)
            );
             
            return mEditor;
        }

        /// <summary>
        /// Builds a tag row from explicit values, with the data type fixed to keyword. LocalStatus
        /// defaults to empty and RepeatStatus to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupID, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Prilarix.Data.V3.Parameter[]{
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID == aPlanId,
                Sem.Tag.GroupID == aGroupID,
                Sem.Tag.DataTypes == (int)EDataType.Keyword,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat
            };
        } 

        /// <summary>
        /// Builds insert parameters for a copied or imported keyword from the columns in aColumns.
        /// Ignored columns are skipped, match type and price get special handling, and every other
        /// column goes through BTag.AddPara. After the loop it sets destination URLs and then the
        /// fixed fields (Tag Insert, qualified quality, id aId, byte count, local status, effect
        /// status).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ParameterArray GetCopyAddParameter(
            DataReaderItem aItem,
            long aId,
            List<SqlColumn> aColumns,
            ImportSelectResult mSelectResult,
            string aLocal = "",
            long accid = 0,
            bool MatchType = true
        )
        {
            ParameterArray editoritem = new ParameterArray();
            foreach (SqlColumn mColumn in aColumns)
            {
                if (AccountImportHelper.AddKeywordIgnoreColumns.Contains(mColumn.Name))
                {
                    continue;
                }
                else if ((mColumn.Column == KeywordEditor.MatchType)&& (MatchType!=false))
                {
                    //判断匹配方式是否合法
                    int i = MyConvert.ToInt(aItem[mColumn].Value, -1);
                    // Only 1, 5, 7, 8 and 9 are kept; anything else becomes EXACT. Example: 3 is
                    // written as EXACT, while 5 is written as 5.
                    if (!new List<int> { 1,5,7,8,9}.Contains(i))
                    {
                        editoritem.Add(KeywordEditor.MatchType, (int)QuaveNor.Ellanix.EMatchType.EXACT);
                    }
                    else
                    {
                        editoritem.Add(KeywordEditor.MatchType, i);
                    }
                }
                else if (mColumn.Column == KeywordEditor.Price)
                {
                    // An unparsable or empty price reads as 0. A price of 0 sets price type
                    // Increase, and any other value sets FixedPrice. Example: "1.5" gives 1.5 with
                    // FixedPrice, and "" gives 0 with Increase.
                    double d = MyConvert.ToDouble(aItem[mColumn].Value, 0);
                    if (d == 0)
                    {
                        editoritem.Add(KeywordEditor.Price, d);
                        editoritem.Add(KeywordEditor.PriceType, (short)EPriceType.Increase);
                    }
                    else
                    {
                        editoritem.Add(KeywordEditor.Price, d);
                        editoritem.Add(KeywordEditor.PriceType, (short)EPriceType.FixedPrice);
                    }
                }
                else
                {
                    BTag.AddPara(mColumn.Column, aItem[mColumn].Value, ref editoritem);
                }
            }
           
            // URL rewriting depends on the account's data-link setting. When data link is open, an
            // import setting of Yes adds the tracking parameter and any other setting strips
            // utm_term. When data link is open but mSelectResult is null, no URL entries are added
            // here. When data link is closed, utm_term is always stripped.
            if (TrackReport.IsOpenDataLink(AuthHelper.GetAuth(accid)))
            {
                if (mSelectResult!=null)
                {
                    if (mSelectResult.Setting.ParameterOpt==ParameterOperat.Yes)
                    {
                        editoritem.Add(KeywordEditor.MobileDestinationUrl, Add_XiaolutraceParam((string)aItem[KeywordEditor.MobileDestinationUrl], 2));
                        editoritem.Add(KeywordEditor.PcDestinationUrl, Add_XiaolutraceParam((string)aItem[KeywordEditor.PcDestinationUrl],1));
                    }
                    else
                    {
                        editoritem.Add(KeywordEditor.MobileDestinationUrl, removeParam((string)aItem[KeywordEditor.MobileDestinationUrl]));
                        editoritem.Add(KeywordEditor.PcDestinationUrl, removeParam((string)aItem[KeywordEditor.PcDestinationUrl]));
                    }
                }
            }
            else
            {
                editoritem.Add(KeywordEditor.MobileDestinationUrl, removeParam((string)aItem[KeywordEditor.MobileDestinationUrl]));
                editoritem.Add(KeywordEditor.PcDestinationUrl, removeParam((string)aItem[KeywordEditor.PcDestinationUrl]));

            }

            // These fixed fields are added after the column loop, so they come after any values
            // the loop added for the same columns.
            editoritem.Add(KeywordEditor.Tag, (int)ETagType.Insert);
            editoritem.Add(KeywordEditor.PcQuality, (int)EMaterialQualityType.Quilified);
            editoritem.Add(KeywordEditor.MobileQuality, (int)EMaterialQualityType.Quilified);
            editoritem.Add(KeywordEditor.KeywordId, aId);
            // Same Encoding.Default byte count as in GetInsertParameter, so imported keywords and
            // inserted keywords are measured the same way.
            editoritem.Add(KeywordEditor.KeyWordCount, Encoding.Default.GetByteCount((string)aItem[KeywordEditor.Keyword]));//关键词字节数            
            editoritem.Add(KeywordEditor.LocalStatus, aLocal);
            editoritem.Add(KeywordEditor.Status, BTag.GetEffectStatus(QuaveNor.EMaterialType.Keyword));
            return editoritem;
        }
    
        /// <summary>
        /// Fills _Array with the update for an existing keyword during import. It walks every
        /// column in BKeyword.mAllColumn and writes a column only when
        /// CsvImportHelper.CheckParameter returns non-null for the new value against the existing
        /// one. Match type and price re-read the raw new value and apply the same rules as
        /// GetCopyAddParameter; other columns write the value that CheckParameter returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GetImportUpdateParamete(
            ParameterArray _Array, DataReaderItem value, DataReaderItem isExist, ImportSelectResult mSelectResult
        )
        {
            foreach (SqlColumn mColumn in BKeyword.mAllColumn)
            {
                if (AccountImportHelper.UpdateKeywordIgnoreColumns.Contains(mColumn.Name))
                {
                    continue;
                }
                else if (mColumn.Column == KeywordEditor.MatchType)
                {
                    // Non-null here means this column is to be written. The value is then
                    // re-parsed from the import row rather than taken from CheckParameter's
                    // result.
                    if (CsvImportHelper.CheckParameter(mColumn, value[mColumn], isExist[mColumn]) != null)
                    {
                        //判断匹配方式是否合法
                        int i = MyConvert.ToInt(value[mColumn].Value, -1);
                        if (!new List<int> { 1, 5, 7, 8, 9 }.Contains(i))
                        {
                            _Array.Add(KeywordEditor.MatchType, (int)QuaveNor.Ellanix.EMatchType.EXACT);
                        }
                        else
                        {
                            _Array.Add(KeywordEditor.MatchType, i);
                        }
                    }
                }
                else if (mColumn.Column == KeywordEditor.Price)
                {
                    // Same rule as on insert: a price of 0 (or unparsable) gives Increase, any
                    // other value gives FixedPrice.
                    if (CsvImportHelper.CheckParameter(mColumn, value[mColumn], isExist[mColumn]) != null)
                    {
                        double d = MyConvert.ToDouble(value[mColumn].Value, 0);
                        if (d == 0)
                        {
                            _Array.Add(KeywordEditor.Price, d);
                            _Array.Add(KeywordEditor.PriceType, (short)EPriceType.Increase);
                        }
                        else
                        {
                            _Array.Add(KeywordEditor.Price, d);
                            _Array.Add(KeywordEditor.PriceType, (short)EPriceType.FixedPrice);
                        }
                    }
                }
                else
                {
                    object tt = CsvImportHelper.CheckParameter(mColumn, value[mColumn], isExist[mColumn]);
                    if (tt != null)
                    {
                        BTag.AddPara(mColumn.Column, tt, ref _Array);
                    }
                }
            }

            // The destination URLs are rebuilt from the existing row (isExist), not from the
            // import row. A null mSelectResult adds no URL entries at all.
            if (mSelectResult != null)
            {
                if (mSelectResult.Setting.ParameterOpt == ParameterOperat.Yes) {
                    _Array.Add(KeywordEditor.MobileDestinationUrl, Add_XiaolutraceParam((string)isExist[KeywordEditor.MobileDestinationUrl],2).ToString());
                    _Array.Add(KeywordEditor.PcDestinationUrl, Add_XiaolutraceParam((string)isExist[KeywordEditor.PcDestinationUrl],1).ToString());
                }
                else
                {
                    _Array.Add(KeywordEditor.MobileDestinationUrl, removeParam((string)isExist[KeywordEditor.MobileDestinationUrl]).ToString());
                    _Array.Add(KeywordEditor.PcDestinationUrl, removeParam((string)isExist[KeywordEditor.PcDestinationUrl]).ToString());
                }
            }
        }

        /// <summary>
        /// Builds a tag-table insert for a keyword. aLocalStatus defaults to null here and is
        /// passed on as null, not as the empty string used by GetEditorTagParameter's own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Data.V3.Command InsertTagCommand(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            return Sem.Tag.Insert(GetEditorTagParameter(aId, aPlanId, aGroupId, aType, aLocalStatus, aRepeatStatus));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String removeParam(String e)
        {
            //过滤掉参数
            if (e == null || e.Equals("") || e.Equals("<<<skip_not_exist_value>>>"))
            {
                return String.Empty;
            }
            else
            {
                String urlBase = e;
                String ParamStr = String.Empty;
                String responseStr = "";

                // The fragment is split off first and appended again at the end, so a '?' or '&'
                // inside it is never treated as a query separator.
                if (urlBase.Contains("#"))
                {
                    int temp = urlBase.IndexOf("#");
                    ParamStr = urlBase.Substring(temp);
                    urlBase = urlBase.Substring(0, temp);

                }

                // With no '?', the first '&' is taken as the query start. The query is rebuilt
                // with '?', so "a.com/p&b=1" becomes "a.com/p?b=1".
                int url2Index = urlBase.IndexOf("?");
                if (url2Index == -1)
                {
                    url2Index = urlBase.IndexOf("&");
                }

                // A URL without any query separator is returned unchanged, fragment included.
                if (url2Index == -1)
                {
                    responseStr = urlBase + ParamStr;
                    return responseStr;
                }

                String a = urlBase.Substring((url2Index + 1));
                if (String.IsNullOrEmpty(a))
                {
                    responseStr = urlBase;
                    return responseStr;
                }

                String anotherPramStr = urlBase.Substring(0, url2Index);
                String[] paramList = a.Split('&');
                String newUrlParam = String.Empty;
                for (int i = 0; i < paramList.Length; i++)
                {
                    // Empty segments, such as those left by "&&", are dropped too. The prefix test
                    // also removes names that only begin with utm_term, such as utm_terms.
                    if (!paramList[i].StartsWith("utm_term") && !String.IsNullOrEmpty(paramList[i]))
                    {
                        newUrlParam = newUrlParam + paramList[i];
                        newUrlParam = newUrlParam + "&";
                    }
                }
                //去掉最后的 &
                if (newUrlParam.Length > 0)
                {
                    int tt = newUrlParam.Length - 1;
                    newUrlParam = newUrlParam.Substring(0, tt);
                }


                // If no parameter is left, the separator is dropped as well: "a.com/p?utm_term=x"
                // becomes "a.com/p".
                if (String.IsNullOrEmpty(newUrlParam))
                {
                    responseStr = anotherPramStr;
                }
                else
                {
                    responseStr = anotherPramStr + "?" + newUrlParam;
                }


                if (!String.IsNullOrEmpty(ParamStr))
                {
                    responseStr = responseStr + ParamStr;
                }

                return responseStr;
            }

        }

        /// <summary>
        /// Removes utm_term parameters and places the tracking string built from
        /// DefaultValueConfig.DefaultXLPara with i first in the query; callers pass 2 for mobile
        /// and 1 for PC URLs. Null, empty or the skip sentinel return an empty string. The fragment
        /// is split off and re-appended at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static String Add_XiaolutraceParam(String e,int i)
        {
            //增量追踪链接
            if (e == null || e.Equals("") || e.Equals("<<<skip_not_exist_value>>>"))
            {
                return String.Empty;
            }
            else
            {
                String str = string.Format(DefaultValueConfig.DefaultXLPara, i);
                String urlBase = e;
                String ParamStr = String.Empty;
                


                if (urlBase.Contains("#"))
                {
                    int temp = urlBase.IndexOf("#");
                    ParamStr = urlBase.Substring(temp);
                    urlBase = urlBase.Substring(0, temp);
             
                }

                int url2Index = urlBase.IndexOf("?");
                if (url2Index == -1)
                {
                    url2Index = urlBase.IndexOf("&");
                }

                // With no query at all, the tracking string is added behind a new '?': "a.com/p"
                // gives "a.com/p?" followed by the tracking string.
                if (url2Index == -1)
                {
                    str = urlBase + "?" + str;
                    
                    if (!String.IsNullOrEmpty(ParamStr))
                    {
                        str = str + ParamStr;
                    }

                    return str;
                }
                else
                {
                    String a = urlBase.Substring((url2Index + 1));
                    // A URL that ends in its separator gets the tracking string appended straight
                    // after it.
                    if (String.IsNullOrEmpty(a))
                    {
                        str = urlBase + str;
                        if (!String.IsNullOrEmpty(ParamStr))
                        {
                            str = str + ParamStr;
                        }
                        return str;
                    }
                    // The prefix keeps its original separator character, so a URL whose query
                    // began with '&' keeps '&' here instead of switching to '?'.
                    String anotherPramStr = urlBase.Substring(0, url2Index + 1);
                    String[] paramList = a.Split('&');
                    String newUrlParam = String.Empty;
                    for (int j = 0; j < paramList.Length; j++)
                    {
                        if (!paramList[j].StartsWith("utm_term") && !String.IsNullOrEmpty(paramList[j]))
                        {
                            newUrlParam = newUrlParam + paramList[j];
                            newUrlParam = newUrlParam + "&";
                        }
                    }
                    //去掉最后的 &
                    if (newUrlParam.Length > 0)
                    {
                        int tt = newUrlParam.Length - 1;
                        newUrlParam = newUrlParam.Substring(0, tt);
                    }

                    if (String.IsNullOrEmpty(newUrlParam))
                    {
                        str = anotherPramStr + str;
                        if (!String.IsNullOrEmpty(ParamStr))
                        {
                            str = str + ParamStr;
                        }
                        return str;
                    }
                    
                    // The tracking string goes before the kept parameters. Example:
                    // "a.com/p?utm_term=x&b=1" with i = 1 becomes "a.com/p?" + tracking string +
                    // "&b=1".
                    newUrlParam = str + "&" + newUrlParam;


                    String resultStr = anotherPramStr + newUrlParam;
                    
                    if (!String.IsNullOrEmpty(ParamStr))
                    {
                        resultStr = resultStr + ParamStr;
                    }
                    return resultStr;

                }
            }

        }
    }
}
