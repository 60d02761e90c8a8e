/*
 * Builds parameter sets and database commands for idea rows in the IdeaEditor table and for their
 * Sem.Tag marker rows. The copy paths go through GetCopyAddParameter: it copies the selected
 * columns of a source row, then rewrites the PC and mobile destination URLs with
 * TransPCDestinationUrl or TransPCDestinationUrlParameter. It finishes by stamping the Insert tag,
 * the new id, the local status and the effect status. Other methods build the insert, restore,
 * update and delete commands for IdeaEditor. Each has a variant that runs at once against a
 * DBIndex and one that returns the Command for the caller to run. The tag helpers create Sem.Tag
 * rows and use raw SQL to set repeat status on the re_tag table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model.Import;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using EDataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdeaEditor
    {
        /// <summary>
        /// Holds the Name strings of six PlanEditor columns; the list is built once, when the class
        /// is first used.
        /// </summary>
        static List<string> IdeaIgnoreColumns = new List<string>() {  PlanEditor.PlanName.Name,
        PlanEditor.LocalStatus.Name,
        PlanEditor.PlanId.Name ,
        PlanEditor.Tag.Name ,
        PlanEditor.Status.Name ,
        PlanEditor.Repeat.Name } ;

        /// <summary>
        /// Builds the Sem.Tag field values for an idea from an explicit id. Local status is read
        /// from the row's LocalStatus column and repeat status from its RepeatTag column, so aItem
        /// must contain both columns.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.DataTypes == (int)EDataType.Idea,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[IdeaEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[IdeaEditor.RepeatTag]
            };
        }
        /// <summary>
        /// Copies one idea row into a new insert parameter set. Every column in aColumns is copied
        /// except Description2 (when the import setting says to ignore it) and any name in
        /// AccountImportHelper.AddIdeaIgnoreColumns. The two destination URLs are then cleaned or
        /// tagged, and the insert tag, new id, local status and effect status are added last. accid
        /// selects the account whose auth decides whether tracking parameters are added.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> aColumns, Prilarix.Editor.SogouSEM.ImportExport.Import.ImportSelectResult mSelectResult, string aLocal = "",long accid =0)
        {
            var list = new ParameterArray();
            foreach (var item in aColumns)
            {
                // Description2 is matched by column name, so the ignore setting applies only when
                // the column in aColumns carries exactly that name.
                if (mSelectResult.Setting.Desc2Opt == Desc2Operat.Ignore && item.Name.Equals(IdeaEditor.Description2.Name))
                {
                    continue;
                }
                if (AccountImportHelper.AddIdeaIgnoreColumns.Contains(item.Name))
                {
                    continue;
                }
                // BTag.AddPara appends through ref, so every column kept accumulates in the same
                // list that the rest of the method extends.
                BTag.AddPara(item.Column, aItem[item].Value, ref list);
            }

            // Tracking parameters are added only when the account's auth has the data link open
            // and the import setting asks for parameters. In every other case the URLs are only
            // stripped of SHInfo.SohuQuery parameters and empty pairs.
            if (QuaveNor.Ellanix.V4.TrackReport.IsOpenDataLink(AuthHelper.GetAuth(accid)))
            {
                // Platform 1 is passed for the PC URL and 2 for the mobile URL; each value fills
                // the second slot of MyDataLinkQuery.SogouQueryFormat.
                if (mSelectResult.Setting.ParameterOpt == ParameterOperat.Yes)
                {
                    list.Add(IdeaEditor.PcDestinationUrl, TransPCDestinationUrlParameter(accid, (string)aItem[IdeaEditor.PcDestinationUrl], 1), false);
                    list.Add(IdeaEditor.MobileDestinationUrl, TransPCDestinationUrlParameter(accid, (string)aItem[IdeaEditor.MobileDestinationUrl], 2), false);
                }
                else
                {
                    list.Add(IdeaEditor.PcDestinationUrl, TransPCDestinationUrl((string)aItem[IdeaEditor.PcDestinationUrl]), false);
                    list.Add(IdeaEditor.MobileDestinationUrl, TransPCDestinationUrl((string)aItem[IdeaEditor.MobileDestinationUrl]), false);
                }
            }
            else
            {
                // Without an open data link the ParameterOpt setting is not consulted; both URLs
                // go through the stripping path only.
                list.Add(IdeaEditor.PcDestinationUrl, TransPCDestinationUrl((string)aItem[IdeaEditor.PcDestinationUrl]), false);
                list.Add(IdeaEditor.MobileDestinationUrl, TransPCDestinationUrl((string)aItem[IdeaEditor.MobileDestinationUrl]), false);
            }



            // These four values come after the copied columns so the copy is always marked as a
            // fresh insert under the new id, whatever the source row held.
            list.Add(IdeaEditor.Tag, (int)ETagType.Insert, false);
            list.Add(IdeaEditor.IdeaId, aId, false);
            list.Add(IdeaEditor.LocalStatus, aLocal, false);
            list.Add(IdeaEditor.Status, BTag.GetEffectStatus(EMaterialType.IdeaWord), false);
            return list;
        }


        /// <summary>
        /// 处理不支持后缀与ucuid后缀同时存在情况
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static string TransPCDestinationUrl(string e)
        {
            if (e == null
                || e.Equals("")
                || e.Equals("无"))
            {
                return string.Empty;
            }
            string PCurl = e;
            string perfix = string.Empty;
            string resultarr = "";
            
            // Only the first '#' is searched, so everything from it onward is kept as the fragment
            // and taken out of the query scan.
            if (PCurl.Contains("#"))
            {
                int j = PCurl.IndexOf("#");
                perfix = PCurl.Substring(j);
                PCurl = PCurl.Substring(0, j);
            }
            
            var index = PCurl.IndexOf("?");
            if (index == -1)
            {
                index = PCurl.IndexOf("&");
            }
            // With no separator there is no query to filter, so the URL and fragment are returned
            // unchanged.
            if (index == -1)//不存在 ? &打底
            {
                resultarr = PCurl + perfix;
                return resultarr;
            }
            string query = PCurl.Substring(index + 1);
            if (string.IsNullOrEmpty(query))
            {
                resultarr = PCurl + perfix;
                return resultarr;
            }
            
            // startstr excludes the separator, so the separator is written again below only if
            // some pair is left.
            var startstr = PCurl.Substring(0, index);
            var querykeyvalue = query.Split('&');
           
            string querystring = string.Empty;
            // Empty pairs come from doubled or trailing '&' characters; dropping them keeps the
            // rebuilt query free of stray separators.
            for (int k = 0; k < querykeyvalue.Length; k++)
            {
                if (querykeyvalue[k].StartsWith(SHInfo.SohuQuery))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(querykeyvalue[k]))
                {
                    continue;
                }
                querystring += querykeyvalue[k];
                querystring += "&";
            }
            // Every kept pair was followed by '&', so the last character is removed to leave a
            // clean join.
            if(querystring.Length>0)
            {
                var lasti = querystring.Length - 1;
                querystring = querystring.Substring(0, lasti);
            }
            
            if (string.IsNullOrEmpty(querystring))
            {
                
                resultarr = startstr;
            }
            else
            {
                resultarr = startstr + "?" +  querystring ;
            }
            if (!string.IsNullOrEmpty(perfix))
            {
                resultarr += perfix;
            }
            return resultarr;
        }


        /// <summary>
        /// 处理不支持后缀与ucuid后缀同时存在情况
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private static string TransPCDestinationUrlParameter(long ACCID,string e,int platform)
        {
            // Adds the account's tracking query, built from MyDataLinkQuery.SogouQueryFormat with
            // ACCID and platform. It also removes SHInfo.SohuQuery pairs and empty pairs and keeps
            // the fragment at the end. Null, empty or the literal 无 give an empty string.
            if (e == null
                || e.Equals("")
                || e.Equals("无"))
            {
                return string.Empty;
            }
            string resultarr = "";
            // setQuery is built before the URL is parsed, so each return path below can place it
            // directly after the separator.
            string setQuery = string.Format(MyDataLinkQuery.SogouQueryFormat, ACCID, platform);
            string PCurl = e;
            string perfix = string.Empty;
            if (e.Contains("#"))
            {
                int j = PCurl.IndexOf("#");
                perfix = PCurl.Substring(j);
                PCurl = PCurl.Substring(0, j);
            }
            // As in TransPCDestinationUrl, a '&' stands in for a missing '?'. Here that '&' is
            // kept in startstr rather than turned into '?'.
            var index = PCurl.IndexOf("?");
            if(index ==-1)
            {
                index = PCurl.IndexOf("&");
            }
            if (index == -1)//不存在 ? &打底
            {
                resultarr = PCurl + "?" + setQuery;
                if (!string.IsNullOrEmpty(perfix))
                {
                    resultarr +=  perfix;
                }
                return resultarr;
            }
            string query = PCurl.Substring(index + 1);
            // A URL that ends in its separator gets setQuery appended right after it, with no
            // extra '?' or '&'.
            if (string.IsNullOrEmpty(query))
            {
                resultarr = PCurl + setQuery;
                if (!string.IsNullOrEmpty(perfix))
                {
                    resultarr += perfix;
                }
                return resultarr;
            }
            // Unlike the stripping variant, startstr includes the separator character (index + 1),
            // so setQuery can follow it directly.
            var startstr = PCurl.Substring(0, index+1);
            var querykeyvalue = query.Split('&');
            string querystring = string.Empty;
            for (int k = 0; k < querykeyvalue.Length; k++)
            {
                if (querykeyvalue[k].StartsWith(SHInfo.SohuQuery))
                {
                    continue;
                }
                if (string.IsNullOrEmpty(querykeyvalue[k]))
                {
                    continue;
                }
                querystring += querykeyvalue[k];
                querystring += "&";
            }
            if (querystring.Length > 0)
            {
                var lasti = querystring.Length - 1;
                querystring = querystring.Substring(0, lasti);
            }
            // All pairs were filtered out, so the result is the separator followed by setQuery and
            // the fragment. It is returned at once unless it equals the input exactly.
            if (string.IsNullOrEmpty(querystring))
            {
                resultarr = startstr + setQuery ;
                //加perfix 发现和原来数据一致了，撤销此次操作
                if(!string.IsNullOrEmpty(perfix))
                {
                    resultarr += perfix;
                }
                // When the rebuilt URL matches the input, control falls through. The general step
                // then writes setQuery, an '&' and the empty filtered query, so the result ends in
                // a trailing '&'.
                if(!e.Equals(resultarr))//如果未加上torget,return ,不再执行下面操作
                {
                    return resultarr;
                }
            }
            querystring = setQuery + "&" + querystring;

            resultarr = startstr + querystring ;
            if (!string.IsNullOrEmpty(perfix))
            {
                resultarr += perfix;
            }
            return resultarr;
        }
        /// <summary>
        /// Copies the given columns into an insert parameter set without touching the URLs.
        /// LocalStatus, IdeaId, Tag and Status are skipped in the loop so that each is added once
        /// below with the new values.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, System.Collections.Generic.List<Prilarix.Data.V3.SqlColumn> aColumns, string aLocal = "")
        {
            var list = new ParameterArray();
            foreach (var item in aColumns)
            {
                if (item.Name.Equals(IdeaEditor.LocalStatus.Name))
                {
                    continue;
                }
                if (item.Name.Equals(IdeaEditor.IdeaId.Name))
                {
                    continue;
                }
                if (item.Name.Equals(IdeaEditor.Tag.Name))
                {
                    continue;
                }
                if (item.Name.Equals(IdeaEditor.Status.Name))
                {
                    continue;
                }
                BTag.AddPara(item.Column, aItem[item].Value, ref list);
            }
            // The skipped columns get fixed values: Insert tag, the new id, the caller's local
            // status and the effect status for IdeaWord.
            list.Add(IdeaEditor.Tag, (int)ETagType.Insert, false);
            list.Add(IdeaEditor.IdeaId, aId, false);
            list.Add(IdeaEditor.LocalStatus, aLocal, false);
            list.Add(IdeaEditor.Status, BTag.GetEffectStatus(EMaterialType.IdeaWord), false);
            return list;
        }
        /// <summary>
        /// 获取Command
        /// </summary>
        /// <param name="aColumns"></param>
        /// <returns></returns>
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
            // Selects the given editor columns inner-joined to IdeaList on IdeaId, so only ideas
            // present in both tables come back.
            var comm = IdeaEditor.Select(aColumns.ToArray());
            comm.InnerJoin(IdeaList
                , new ColumnPair(IdeaEditor.IdeaId, IdeaList.IdeaId));
            return comm;
        }
        /// <summary>
        /// 获取编辑器查询标签
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            // Builds tag values from a joined row. It reads IdeaId, LocalStatus and Repeat from
            // the editor side and GroupId and PlanId from IdeaList, so aItem must come from a
            // joined select such as GetJoinCommand. Unlike the first overload, repeat status here
            // comes from the Repeat column, not RepeatTag.
            return new Parameter[]
            {
                Sem.Tag.Id == (string)aItem[IdeaEditor.IdeaId],
                Sem.Tag.DataTypes == (int)EDataType.Idea,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == (string)aItem[IdeaEditor.LocalStatus],
                Sem.Tag.RepeatStatus == (string)aItem[IdeaEditor.Repeat],
                Sem.Tag.GroupID == (string)aItem[IdeaList.GroupId],
                Sem.Tag.PlanID == (string)aItem[IdeaList.PlanId],
            };
        }

        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            // Builds the same join as GetJoinCommand; the two return equal commands.
            var comm = IdeaEditor.Select(aColumns.ToArray());
            comm.InnerJoin(IdeaList
                , new ColumnPair(IdeaEditor.IdeaId, IdeaList.IdeaId));
            return comm;
        }

        /// <summary>
        /// 能够删除
        /// </summary>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aIds)
        {
            // Soft delete: the rows stay but their Tag is set to Delete; the method returns the
            // affected row count.
            var comm = IdeaEditor.Update(new Parameter[]
             {
                IdeaEditor.Tag==(int)ETagType.Delete,
             });
            comm.WhereBuilder = IdeaEditor.IdeaId == aIds.ToArray();
            return comm.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 直接删除
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // Hard delete: removes every IdeaEditor row whose IdeaId is in aIds and returns the
            // affected row count.
            return IdeaEditor.Delete(IdeaEditor.IdeaId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 能够删除
        /// </summary>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static Command UpdateToDeleteCommand(List<long> aIds)
        {
            // Builds the same soft-delete update as UpdateToDelete without running it, so the
            // caller can batch or run it later.
            var comm = IdeaEditor.Update(new Parameter[]
             {
                IdeaEditor.Tag==(int)ETagType.Delete,
             });
            comm.WhereBuilder = IdeaEditor.IdeaId == aIds.ToArray();
            return comm;
        }
        /// <summary>
        /// 直接删除
        /// </summary>
        /// <param name="aIds"></param>
        /// <returns></returns>
        public static Command DeleteCommand(List<long> aIds)
        {
            // Builds the hard-delete command without running it.
            return IdeaEditor.Delete(IdeaEditor.IdeaId == aIds.ToArray());
        }
        /// <summary>
        /// 插入编辑器
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aItem"></param>
        /// <param name="aId"></param>
        /// <param name="_local"></param>
        /// <returns></returns>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId, string _local = "",bool isoldID = true)
        {
            // This wrapper defaults isoldID to true, while GetEditorInsertParameter defaults it to
            // false. A call without the flag therefore includes the Tabs column here.
            return IdeaEditor.Insert(GetEditorInsertParameter(aItem, aId, _local, isoldID)).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 获取编辑器插入语句
        /// </summary>
        /// <param name="item"></param>
        /// <param name="aId"></param>
        /// <param name="_local"></param>
        /// <returns></returns>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, string _local = "", bool isoldID = false)
        {
            // The two branches differ only in Tabs: it is written when isoldID is true and left
            // out otherwise. Both set the Insert tag, effect status and the given local status,
            // and copy the remaining fields from item.
            Parameter[] parameters = new Parameter[] { };
            if (isoldID)
            {
                parameters = new Parameter[]
               {
                    IdeaEditor.IdeaId==aId ,
                    IdeaEditor.Title == (string)item[IdeaEditor.Title],
                    IdeaEditor.Description1 == (string)item[IdeaEditor.Description1],
                    IdeaEditor.Description2 == (string)item[IdeaEditor.Description2],
                    IdeaEditor.Tabs == (string)item[IdeaEditor.Tabs],
                    IdeaEditor.Pause == (string)item[IdeaEditor.Pause],
                    IdeaEditor.RepeatTag == (string)item[IdeaEditor.RepeatTag],
                    IdeaEditor.Repeat == (string)item[IdeaEditor.Repeat],
                    IdeaEditor.Tag == (int)ETagType.Insert,
                    IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.IdeaWord),
                    IdeaEditor.PcDestinationUrl == (string)item[IdeaEditor.PcDestinationUrl],
                    IdeaEditor.PcDisplayUrl == (string)item[IdeaEditor.PcDisplayUrl],
                    IdeaEditor.MobileDestinationUrl == (string)item[IdeaEditor.MobileDestinationUrl],
                    IdeaEditor.MobileDisplayUrl == (string)item[IdeaEditor.MobileDisplayUrl],
                    IdeaEditor.MiniProgramUrl == (string)item[IdeaEditor.MiniProgramUrl] ,
                    IdeaEditor.LocalStatus==_local,
               };
            }
            if(!isoldID)
            {
                parameters = new Parameter[]
               {
                    IdeaEditor.IdeaId==aId ,
                    IdeaEditor.Title == (string)item[IdeaEditor.Title],
                    IdeaEditor.Description1 == (string)item[IdeaEditor.Description1],
                    IdeaEditor.Description2 == (string)item[IdeaEditor.Description2],
                    IdeaEditor.Pause == (string)item[IdeaEditor.Pause],
                    IdeaEditor.RepeatTag == (string)item[IdeaEditor.RepeatTag],
                    IdeaEditor.Repeat == (string)item[IdeaEditor.Repeat],
                    IdeaEditor.Tag == (int)ETagType.Insert,
                    IdeaEditor.Status == BTag.GetEffectStatus(EMaterialType.IdeaWord),
                    IdeaEditor.PcDestinationUrl == (string)item[IdeaEditor.PcDestinationUrl],
                    IdeaEditor.PcDisplayUrl == (string)item[IdeaEditor.PcDisplayUrl],
                    IdeaEditor.MobileDestinationUrl == (string)item[IdeaEditor.MobileDestinationUrl],
                    IdeaEditor.MobileDisplayUrl == (string)item[IdeaEditor.MobileDisplayUrl],
                    IdeaEditor.MiniProgramUrl == (string)item[IdeaEditor.MiniProgramUrl] ,
                    IdeaEditor.LocalStatus==_local,
               };
            }
            return parameters;
        }

        /// <summary>
        /// 恢复到服务端的值
        /// </summary>
        /// <param name="_Row"></param>
        /// <returns></returns>
        public static int Restore(DBIndex aIndex, DataReader _Row, long aIdeaId)
        {
            // Overwrites the editor row with values from the given row and resets Tag to Normal
            // and LocalStatus to empty. Pause and Status fall back to 0 when they do not parse as
            // short, and DevicePreference falls back to 0 when it does not parse as int.
            var comm = IdeaEditor.Update(new Parameter[]
                {
                        IdeaEditor.Title == _Row[IdeaList.Title].ToString(),
                        IdeaEditor.Description1 == _Row[IdeaList.Description1].ToString(),
                        IdeaEditor.Description2 == _Row[IdeaList.Description2].ToString(),
                        IdeaEditor.Tabs == _Row[Sem.Idea.Tabs].ToString(),
                        IdeaEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Idea.Pause], default(short)),
                        IdeaEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Idea.UpdateTime]),
                        IdeaEditor.Tag == (int)ETagType.Normal,
                        IdeaEditor.LocalStatus == "",
                        IdeaEditor.Status == MyConvert.ToShort((string)_Row[Sem.Idea.Status], default(short)),
                        IdeaEditor.PcDestinationUrl == _Row[Sem.Idea.PcDestinationUrl].ToString(),
                        IdeaEditor.PcDisplayUrl == _Row[Sem.Idea.PcDisplayUrl].ToString(),
                        IdeaEditor.MobileDestinationUrl == _Row[Sem.Idea.MobileDestinationUrl].ToString(),
                        IdeaEditor.MobileDisplayUrl == _Row[Sem.Idea.MobileDisplayUrl].ToString(),
                        IdeaEditor.DevicePreference == MyConvert.ToInt((string)_Row[Sem.Idea.DevicePreference], 0),
                        IdeaEditor.MiniProgramUrl == _Row[Sem.Idea.MiniProgramUrl].ToString()
                });
            // Only the row with this IdeaId is updated; the method returns the affected row count.
            comm.WhereBuilder = IdeaEditor.IdeaId == aIdeaId;
            return comm.ExecuteNonQuery(aIndex);
        }


        /// <summary>
        /// 恢复到服务端的值
        /// </summary>
        /// <param name="_Row"></param>
        /// <returns></returns>
        public static Command RestoreCommand(DataReader _Row, long aIdeaId)
        {
            // Builds the same restore update as Restore, for the caller to execute.
            var comm = IdeaEditor.Update(new Parameter[]
                {
                        IdeaEditor.Title == _Row[IdeaList.Title].ToString(),
                        IdeaEditor.Description1 == _Row[IdeaList.Description1].ToString(),
                        IdeaEditor.Description2 == _Row[IdeaList.Description2].ToString(),
                        IdeaEditor.Tabs == _Row[Sem.Idea.Tabs].ToString(),
                        IdeaEditor.Pause == MyConvert.ToShort((string)_Row[Sem.Idea.Pause], default(short)),
                        IdeaEditor.UpdateTime == MyConvert.ToDateTime((string)_Row[Sem.Idea.UpdateTime]),
                        IdeaEditor.Tag == (int)ETagType.Normal,
                        IdeaEditor.LocalStatus == "",
                        IdeaEditor.Status == MyConvert.ToShort((string)_Row[Sem.Idea.Status], default(short)),
                        IdeaEditor.PcDestinationUrl == _Row[Sem.Idea.PcDestinationUrl].ToString(),
                        IdeaEditor.PcDisplayUrl == _Row[Sem.Idea.PcDisplayUrl].ToString(),
                        IdeaEditor.MobileDestinationUrl == _Row[Sem.Idea.MobileDestinationUrl].ToString(),
                        IdeaEditor.MobileDisplayUrl == _Row[Sem.Idea.MobileDisplayUrl].ToString(),
                        IdeaEditor.DevicePreference == MyConvert.ToInt((string)_Row[Sem.Idea.DevicePreference], 0),
                        IdeaEditor.MiniProgramUrl == _Row[Sem.Idea.MiniProgramUrl].ToString()
                });
            comm.WhereBuilder = IdeaEditor.IdeaId == aIdeaId;
            return comm;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="aWhere"></param>
        /// <param name="aParameters"></param>
        public static void Update(DBIndex aIndex, WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // A null aParameters or aWhere leaves the command's own value in place instead of
            // assigning null.
            var comm = IdeaEditor.Update();
            if (aParameters != null)
            {
                comm.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                comm.WhereBuilder = aWhere;
            }
            comm.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="aWhere"></param>
        /// <param name="aParameters"></param>
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Same construction as Update, but the command is returned without running it.
            var comm = IdeaEditor.Update();
            if (aParameters != null)
            {
                comm.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                comm.WhereBuilder = aWhere;
            }
            return comm;
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="aColumns"></param>
        /// <param name="aWhere"></param>
        /// <returns></returns>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            // With a null aWhere the command keeps its default where clause.
            var comm = IdeaEditor.Select(aColumns);
            if (aWhere != null)
            {
                comm.WhereBuilder = aWhere;
            }
            return comm.ExecuteDataReader(aIndex);
        }

        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            // Although the parameter is named aOldPlanId, it filters IdeaEditor on IdeaId. The
            // null column array is passed through to IdeaEditor.Select unchanged.
            var datareader = Selecte(aIndex, null, IdeaEditor.IdeaId == aOldPlanId);
            // First throws InvalidOperationException when no row matches, so Copy fails on an
            // unknown id instead of returning an empty set.
            var item = datareader.Read().ToArray().First();
            // isoldID is false, so the copied insert parameters leave out Tabs and carry an empty
            // local status under the new id.
            return GetEditorInsertParameter(item, (long)aNewId,"",false);
        }
        public static Parameter[] GetEditorTagParameter(long aId,long aPlanId,long aGroupId, ETagType aType,string aLocal = "",long aRepeat = 0)
        {
            // Builds tag values entirely from arguments. Local status defaults to empty and repeat
            // status to 0 unless given.
            return new Parameter[]
            {
                Sem.Tag.Id == aId,
                Sem.Tag.PlanID==aPlanId ,
                Sem.Tag.GroupID==aGroupId,
                Sem.Tag.DataTypes == (int)EDataType.Idea,
                Sem.Tag.Tags == (int)aType,
                Sem.Tag.LocalStatus == aLocal,
                Sem.Tag.RepeatStatus == aRepeat
            };
        }
        /// <summary>
        /// 更新（仅针对linq）
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParentId"></param>
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // Two raw updates set status to 2 on re_tag rows with tag 1 and DataTypes 4. The first
            // matches rows whose id and repeat_status both equal aParentId; the second matches
            // rows whose LocalStatus and RepeatStatus both equal it.
            Operation.ExecuteNonQuery(aIndex, new string[] { string.Format("update [re_tag] set status =2 where tag=1 AND DataTypes=4 AND id= '{0}' AND repeat_status ='{1}'", aParentId, aParentId) });
            Operation.ExecuteNonQuery(aIndex, new string[] { string.Format("update [re_tag] set status =2 where tag=1 AND DataTypes=4 AND LocalStatus= '{0}' AND RepeatStatus ='{1}'", aParentId, aParentId) });
 
        }
        /// <summary>
        /// 更新（仅针对linq）
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParentId"></param>
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
        }
        /// <summary>
        /// 更新（仅针对linq）
        /// </summary>
        /// <param name="aIndex"></param>
        /// <param name="aParentIds"></param>
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            // Duplicates are removed first, so each parent id runs its two statements once. For
            // example, ids 5, 5 and 7 give four statements.
            aParentIds = aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }
        public static Command InsertTagCommand(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocalStatus = null, int aRepeatStatus = 0)
        {
            // Builds an insert into Sem.Tag. Here the local status defaults to null, not the empty
            // string used by GetEditorTagParameter, and the int repeat status widens to the long
            // that method takes.
            return Sem.Tag.Insert(GetEditorTagParameter(aId, aPlanId, aGroupId, aType, aLocalStatus, aRepeatStatus));
        }

    }
}
