/*
 * Static helpers that build the values and commands for staging crown style rows in the
 * CrownStyleEditor table, recording Tag rows against them, and copying, marking, deleting or
 * restoring them. Import copies go through GetCopyAddParameter. That method copies the row's
 * columns, rewrites the first two sub-chain URLs with either ClearRegionParameter or
 * UpdateTempUrl_WhenReplace, and sets the bookkeeping columns last. Copy reads a row through
 * Selecte, may swap its picture link for a local path, and hands it to GetEditorInsertParameter.
 * The row-based GetEditorTagParameter overload needs rows from GetJoinSelectCommand. SetRepeat
 * runs raw SQL that rebuilds repeat markers for one parent id.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using EDataType = Prilarix.Editor.SogouSEM.Model.ELocalMateriayType;

namespace Prilarix.Editor.SogouSEM.Bll
{
    using static Prilarix.Data.V3.Sem;
    public class BCrownStyleEditor
    {
        /// <summary>
        /// Names of six PlanEditor columns, filled once by the static constructor; nothing in this
        /// class changes the list afterwards.
        /// </summary>
        private static List<String> _PlanEditorColumns;

        static BCrownStyleEditor()
        {
            _PlanEditorColumns = new List<string>
            {
                PlanEditor.PlanName.Name,
                PlanEditor.LocalStatus.Name,
                PlanEditor.PlanId.Name,
                PlanEditor.Tag.Name,
                PlanEditor.Status.Name,
                PlanEditor.Repeat.Name,
            };
        }

        /// <summary>
        /// Tag row values for an editor record whose id is passed in separately, so the item only
        /// supplies the local and repeat status columns; unlike the other two overloads, no plan or
        /// group id is set.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType, long aId)
        {
            return new Parameter[]
            {
               Tag.Id==aId,
               Tag.DataTypes==(Int32)EDataType.CrownStyleEditor,
               Tag.Tags==(Int32)aType,
               Tag.LocalStatus==(String)aItem[CrownStyleEditor.LocalStatus],
               Tag.RepeatStatus==(String)aItem[CrownStyleEditor.RepeatStatus],
            };
        }

        /// <summary>
        /// Insert values for copying a row during import. Every column not in
        /// AccountImportHelper.AddIdeaIgnoreColumns is copied through BTag.AddPara. Then the first
        /// two sub-chain URLs are rewritten, and the bookkeeping columns are set last: Tag 1, the
        /// new id, the given local status, and Tobereviewed for both review statuses. Sub-chain
        /// URLs 3 to 5 are not rewritten here.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, ImportSelectResult mSelectResult, String aLocal = "", Int64 accid = 0)
        {
            var mArray = new ParameterArray();
            foreach (var item in aColumns)
            {
                if (AccountImportHelper.AddIdeaIgnoreColumns.Contains(item.Name)) continue;

                BTag.AddPara(item.Column, aItem[item].Value, ref mArray);
            }

            // Tracking parameters are added only when the account's auth has the data link open
            // and the import setting asks for parameters; every other case strips REGION
            // parameters instead. accid is also the value written into _fcid.
            if (QuaveNor.Ellanix.V4.TrackReport.IsOpenDataLink(AuthHelper.GetAuth(accid)))
            {

                if (mSelectResult.Setting.ParameterOpt == Editor.SogouSEM.Model.Import.ParameterOperat.Yes)
                {
                    mArray.Add(CrownStyleEditor.SubChain1Url, UpdateTempUrl_WhenReplace(accid, (String)aItem[CrownStyleEditor.SubChain1Url], 1), false);
                    mArray.Add(CrownStyleEditor.SubChain2Url, UpdateTempUrl_WhenReplace(accid, (String)aItem[CrownStyleEditor.SubChain2Url], 1), false);
                }
                else
                {
                    mArray.Add(CrownStyleEditor.SubChain1Url, ClearRegionParameter((String)aItem[CrownStyleEditor.SubChain1Url]), false);
                    mArray.Add(CrownStyleEditor.SubChain2Url, ClearRegionParameter((String)aItem[CrownStyleEditor.SubChain2Url]), false);
                }
            }
            else
            {
                mArray.Add(CrownStyleEditor.SubChain1Url, ClearRegionParameter((String)aItem[CrownStyleEditor.SubChain1Url]), false);
                mArray.Add(CrownStyleEditor.SubChain2Url, ClearRegionParameter((String)aItem[CrownStyleEditor.SubChain2Url]), false);
            }
            mArray.Add(CrownStyleEditor.Tag, 1, false);
            mArray.Add(CrownStyleEditor.Id, aId, false);
            mArray.Add(CrownStyleEditor.LocalStatus, aLocal, false);
            mArray.Add(CrownStyleEditor.SubChainStatus, ECrownStatus.Tobereviewed, false);
            mArray.Add(CrownStyleEditor.PicStatus, ECrownStatus.Tobereviewed, false);
            return mArray;
        }

        private static String ClearRegionParameter(String e)
        {
            if (e == null || e.Equals("") || e.Equals("0")) return String.Empty;
            var lnUrl = e;
            var f = String.Empty;
            String g = "";
            // The fragment from the first '#' is held in f and appended back only on the final
            // path; the two early returns below give the URL with the fragment already cut off.
            if (lnUrl.Contains("#"))
            {
                var aStartIndex = lnUrl.IndexOf("#");
                f = lnUrl.Substring(aStartIndex);
                lnUrl = lnUrl.Substring(0, aStartIndex);
            }
            // A bare '&' counts as the start of the query when no '?' is present.
            var bStart = lnUrl.IndexOf("?");
            if (bStart == -1)
            {
                bStart = lnUrl.IndexOf("&");
            }
            if (bStart == -1)
            {
                g = lnUrl;
                return g;
            }
            var c = lnUrl.Substring(bStart + 1);
            if (String.IsNullOrEmpty(c))
            {
                g = lnUrl;
                return g;
            }
            var eUrl = lnUrl.Substring(0, bStart);
            var d = c.Split('&');
            var rstPara = string.Empty;
            for (Int32 i = 0; i < d.Length; i++)
            {
                if (!d[i].StartsWith("REGION") && !string.IsNullOrEmpty(d[i]))
                {
                    rstPara += d[i];
                    rstPara += '&';
                }
            }

            // Drops the trailing '&' left by the loop.
            if (rstPara.Length > 0)
            {
                int alength = rstPara.Length - 1;
                rstPara = rstPara.Substring(0, alength);
            }
            if (String.IsNullOrEmpty(rstPara))
            {
                g = eUrl;
            }
            else
            {
                g = eUrl + "?" + rstPara;
            }

            if (!String.IsNullOrEmpty(f))
            {
                g += f;
            }
            return g;
        }

        private static String UpdateTempUrl_WhenReplace(long iplaceId, String lnUrl, Int32 ltype)
        {
            if (lnUrl == null || lnUrl.Equals("") || lnUrl.Equals("0")) return String.Empty;
            String g = "";
            var paraJoin = string.Format("_fcid={0}&_type={1}", iplaceId, ltype);

            var e = lnUrl;
            var h = String.Empty;
            var aStartIndex = e.IndexOf("#");
            if (e.Contains("#"))
            {
                h = e.Substring(aStartIndex);
                e = e.Substring(0, aStartIndex);
            }

            var f = e.IndexOf("?");
            if (f == -1)
            {
                f = e.IndexOf("&");
            }

            // No separator at all, so a '?' is added before the tracking pair.
            if (f == -1)
            {
                g = e + "?" + paraJoin;
                if (!String.IsNullOrEmpty(h))
                {
                    g = g + h;
                }

                return g;
            }

            var c = e.Substring(f + 1);
            if (String.IsNullOrEmpty(c))
            {
                g = e + paraJoin;
                if (!String.IsNullOrEmpty(h))
                {
                    g = g + h;
                }

                return g;
            }

            var d = e.Substring(0, f + 1);
            var strings = c.Split('&');
            var rstPara = string.Empty;
            for (Int32 i = 0; i < strings.Length; i++)
            {
                if (!strings[i].StartsWith("_") && !string.IsNullOrEmpty(strings[i]))
                {
                    rstPara += strings[i];
                    rstPara += '&';
                }
            }

            if (rstPara.Length > 0)
            {
                int alength = rstPara.Length - 1;
                rstPara = rstPara.Substring(0, alength);
            }
            // When every old parameter was removed, the result is the path plus the new pair,
            // returned if it differs from the input; otherwise control falls through to the
            // general join below with an empty remainder.
            if (String.IsNullOrEmpty(rstPara))
            {
                g = d + paraJoin;
                if (!String.IsNullOrEmpty(h))
                {
                    g = g + h;
                }
                if (!lnUrl.Equals(g)) return g;
            }
            rstPara = paraJoin + '&' + rstPara;
            g = d + rstPara;
            if (!String.IsNullOrEmpty(h))
            {
                g = g + h;
            }
            return g;
        }

        /// <summary>
        /// Copy without URL handling. Every column except the five bookkeeping columns is copied
        /// through BTag.AddPara, and those five are then set to Tag 1, the new id, the local
        /// status, and Tobereviewed for both review statuses. All sub-chain URLs are copied as
        /// read.
        /// </summary>
        public static ParameterArray GetCopyAddParameter(DataReaderItem aItem, long aId, List<SqlColumn> aColumns, String aLocal = "")
        {
            var mArray = new ParameterArray();
            foreach (var item in aColumns)
            {
                if (item.Name.Equals(CrownStyleEditor.LocalStatus.Name) || item.Name.Equals(CrownStyleEditor.Id.Name)
                    || item.Name.Equals(CrownStyleEditor.Tag.Name) || item.Name.Equals(CrownStyleEditor.SubChainStatus.Name)
                    || item.Name.Equals(CrownStyleEditor.PicStatus.Name)) continue;

                BTag.AddPara(item.Column, aItem[item].Value, ref mArray);
            }
            mArray.Add(CrownStyleEditor.Tag, 1, false);
            mArray.Add(CrownStyleEditor.Id, aId, false);
            mArray.Add(CrownStyleEditor.LocalStatus, aLocal, false);
            mArray.Add(CrownStyleEditor.SubChainStatus, ECrownStatus.Tobereviewed, false);
            mArray.Add(CrownStyleEditor.PicStatus, ECrownStatus.Tobereviewed, false);
            return mArray;
        }

        /// <summary>
        /// The item must come from GetJoinSelectCommand, because the group and plan ids are read
        /// from AdvancedStylesList columns; the id and repeat status come from the row rather than
        /// from arguments.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem aItem, ETagType aType)
        {
            return new Parameter[]
            {
               Tag.Id==(String)aItem[CrownStyleEditor.Id],
               Tag.DataTypes==(Int32)EDataType.CrownStyleEditor,
               Tag.Tags==(Int32)aType,
               Tag.LocalStatus ==(String)aItem[CrownStyleEditor.LocalStatus],
               Tag.RepeatStatus ==(String)aItem[CrownStyleEditor.RepeatStatus],
               Tag.GroupID==(String)aItem[AdvancedStylesList.GroupId],
               Tag.PlanID==(String)aItem[AdvancedStylesList.PlanId],
            };
        }

        /// <summary>
        /// Selects the given columns from CrownStyleEditor inner-joined to AdvancedStylesList on
        /// equal Id, so only editor rows that have a matching list row are returned.
        /// </summary>
        public static Command GetJoinSelectCommand(List<SqlColumn> aColumns)
        {
            var mCommand = CrownStyleEditor.Select(aColumns.ToArray());
            mCommand.InnerJoin(AdvancedStylesList, new ColumnPair[]{
                new ColumnPair(CrownStyleEditor.Id,AdvancedStylesList.Id)
            });
            return mCommand;
        }

        /// <summary>
        /// Marks the rows matching the given ids with the ToDelete tag instead of removing them;
        /// DeleteCommand below removes them outright.
        /// </summary>
        public static Command UpdateToDeleteCommand(List<Int64> aIds)
        {
            var mCommand = CrownStyleEditor.Update(
               CrownStyleEditor.Tag == (Int32)ETagType.ToDelete);
            mCommand.WhereBuilder = CrownStyleEditor.Id == aIds.ToArray();
            return mCommand;
        }
        public static Command DeleteCommand(List<Int64> aIds)
        {
            return CrownStyleEditor.Delete(CrownStyleEditor.Id == aIds.ToArray());
        }

        /// <summary>
        /// Values for a fresh editor row with the given id. Unlike the copy-add builders, both
        /// review statuses start as LivingMark. A non-null imageLocalPath replaces the picture
        /// online URL read from the item; all other fields, including the five sub-chain name and
        /// URL pairs, are copied as read.
        /// </summary>
        public static Parameter[] GetEditorInsertParameter(DataReaderItem item, long aId, String _localStatus = "", String imageLocalPath = null)
        {
            return new Parameter[]
            {
                CrownStyleEditor.Id == aId,
                CrownStyleEditor.Pause == (String)item[CrownStyleEditor.Pause],
                CrownStyleEditor.SubChainStatus == (Int32)ECrownStatus.LivingMark,
                CrownStyleEditor.PicStatus == (Int32)ECrownStatus.LivingMark,
                CrownStyleEditor.Tag == 1,
                CrownStyleEditor.LocalStatus == _localStatus,
                CrownStyleEditor.RepeatStatus == (String)item[CrownStyleEditor.RepeatStatus],
                CrownStyleEditor.Repeat == (String)item[CrownStyleEditor.Repeat],
                CrownStyleEditor.PicOnlineUrl == (imageLocalPath==null? (String)item[CrownStyleEditor.PicOnlineUrl]: imageLocalPath),
                CrownStyleEditor.PicUrl == (String)item[CrownStyleEditor.PicUrl],
                CrownStyleEditor.SubChain1Name == (String)item[CrownStyleEditor.SubChain1Name],
                CrownStyleEditor.SubChain1Url == (String)item[CrownStyleEditor.SubChain1Url],
                CrownStyleEditor.SubChain2Name == (String)item[CrownStyleEditor.SubChain2Name],
                CrownStyleEditor.SubChain2Url == (String)item[CrownStyleEditor.SubChain2Url],
                CrownStyleEditor.SubChain3Name == (String)item[CrownStyleEditor.SubChain3Name],
                CrownStyleEditor.SubChain3Url == (String)item[CrownStyleEditor.SubChain3Url],
                CrownStyleEditor.SubChain4Name == (String)item[CrownStyleEditor.SubChain4Name],
                CrownStyleEditor.SubChain4Url == (String)item[CrownStyleEditor.SubChain4Url],
                CrownStyleEditor.SubChain5Name == (String)item[CrownStyleEditor.SubChain5Name],
                CrownStyleEditor.SubChain5Url == (String)item[CrownStyleEditor.SubChain5Url],
            };
        }
        /// <summary>
        /// Resets one editor row to the values of a CrownStyle row. Pause and both statuses are
        /// read as strings and converted with MyConvert.ToShort, the tag goes back to None, and the
        /// local status is cleared.
        /// </summary>
        public static Command RestoreCommand(DataReader _Row, long aId)
        {
            //恢复
            var mCommand = CrownStyleEditor.Update(
                CrownStyleEditor.Pause == MyConvert.ToShort((String)_Row[CrownStyle.Pause]),
                CrownStyleEditor.SubChainStatus == MyConvert.ToShort((String)_Row[CrownStyle.SubChainStatus]),
                CrownStyleEditor.PicStatus == MyConvert.ToShort((String)_Row[CrownStyle.PicStatus]),
                CrownStyleEditor.Tag == (Int32)ETagType.None,
                CrownStyleEditor.LocalStatus == "",
                CrownStyleEditor.PicOnlineUrl == (String)_Row[CrownStyle.PicOnlineUrl],
                CrownStyleEditor.PicUrl == (String)_Row[CrownStyle.PicUrl],
                CrownStyleEditor.SubChain1Name == (String)_Row[CrownStyle.SubChain1Name],
                CrownStyleEditor.SubChain1Url == (String)_Row[CrownStyle.SubChain1Url],
                CrownStyleEditor.SubChain2Name == (String)_Row[CrownStyle.SubChain2Name],
                CrownStyleEditor.SubChain2Url == (String)_Row[CrownStyle.SubChain2Url],
                CrownStyleEditor.SubChain3Name == (String)_Row[CrownStyle.SubChain3Name],
                CrownStyleEditor.SubChain3Url == (String)_Row[CrownStyle.SubChain3Url],
                CrownStyleEditor.SubChain4Name == (String)_Row[CrownStyle.SubChain4Name],
                CrownStyleEditor.SubChain4Url == (String)_Row[CrownStyle.SubChain4Url],
                CrownStyleEditor.SubChain5Name == (String)_Row[CrownStyle.SubChain5Name],
                CrownStyleEditor.SubChain5Url == (String)_Row[CrownStyle.SubChain5Url]);
            mCommand.WhereBuilder = CrownStyleEditor.Id == aId;
            return mCommand;
        }
        /// <summary>
        /// Parameters and the where clause are each attached only when non-null, so a null aWhere
        /// adds no condition to the update.
        /// </summary>
        public static Command UpdateCommand(WhereBuilder aWhere, params Parameters[] aParameters)
        {
            var command = CrownStyleEditor.Update();
            if (aParameters != null)
            {
                command.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command;
        }

        /// <summary>
        /// Runs the select on the database chosen by aIndex and returns the reader; without aWhere
        /// no condition is added.
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, WhereBuilder aWhere = null)
        {
            var command = CrownStyleEditor.Select(aColumns);
            if (aWhere != null)
            {
                command.WhereBuilder = aWhere;
            }
            return command.ExecuteDataReader(aIndex);
        }

        /// <summary>
        /// Turns the row whose Id equals aOldPlanId into insert values for aNewId, and First needs
        /// at least one matching row. The local status passed on is null, not the empty string the
        /// other builders default to.
        /// </summary>
        public static Parameter[] Copy(DBIndex aIndex, long aOldPlanId, long aNewId)
        {
            var mItem = Selecte(aIndex, null, CrownStyleEditor.Id == aOldPlanId).Read().First();
            var mPicUrl = mItem[CrownStyleEditor.PicOnlineUrl].ToString();
            // Pictures hosted on these two domains are swapped for the local path stored in
            // ImageInfoList. A link with no matching row is kept as it is.
            if (mPicUrl.StartsWith("http://g.cr") || mPicUrl.StartsWith("http://d.cr"))
            {
                var aCommand = ImageInfoList.Select(ImageInfoList.LocalPath);
                aCommand.WhereBuilder = ImageInfoList.OnLineUrl == mPicUrl;
                mPicUrl = aCommand.ExecuteScalar(aIndex)?.ToString() ?? mPicUrl;
            }
            return GetEditorInsertParameter(mItem, aNewId, null, mPicUrl);
        }

        /// <summary>
        /// Tag values from plain ids, used by InsertTagCommand; aRepeat fills RepeatStatus.
        /// </summary>
        public static Parameter[] GetEditorTagParameter(long aId, long aPlanId, long aGroupId, ETagType aType, string aLocal = "", long aRepeat = 0)
        {
            return new Parameter[]
            {
                Tag.Id==aId,
                Tag.PlanID==aPlanId,
                Tag.GroupID==aGroupId,
                Tag.DataTypes==(Int32)EDataType.CrownStyleEditor,
                Tag.Tags==(Int32)aType,
                Tag.LocalStatus==aLocal,
                Tag.RepeatStatus==aRepeat
            };
        }

        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            // For each CrownStyleEditor row under aParentId, appends to Repeat a span holding the
            // matching CrownStyle row's id and user name, followed by a comma; ifNull lets the
            // first append start from an empty string. Because the statement appends, running it
            // twice for one parent adds the span twice.
            Operation.ExecuteNonQuery(aIndex, String.Format("Update CrownStyleEditor A Set A.Repeat =(Select CONCAT(ifNull(A.Repeat,'') , '<span class=\"repeat\" data-id=\"' , B.Id, '\" data-username= \"', B.UserName,'\">',B.UserName,'</span>',',') From ADProgram.dbo.CrownStyle B where A.Id=B.Id) Where A.ParentId={0};", aParentId, aParentId));
            // Sets REPEAT on every CrownStyle row of the parent to '1' when the parent has more
            // than one CrownStyle row, and to 0 otherwise.
            Operation.ExecuteNonQuery(aIndex, String.Format("UPDATE CrownStyle SET REPEAT = (SELECT (case when L.num > 1 then '1' else 0 end) repeatNum  FROM (SELECT A.ParentId, COUNT(1) AS num from ADProgram.dbo.CrownStyle A where A.ParentId ={0})  AS L LIMIT 10 ) WHERE ParentId={1};", aParentId, aParentId));
        }

        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            SetRepeat(aIndex, aParentId);
        }

        /// <summary>
        /// Ids are de-duplicated first so each parent runs SetRepeat once; a repeated id would
        /// append the repeat markup a second time.
        /// </summary>
        public static void UpdateTagRepeat(DBIndex aIndex, List<Int64> aParentIds)
        {
            aParentIds = aParentIds.Distinct().ToList();
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }

        /// <summary>
        /// Builds the Tag insert from scalar ids. When aLocalStatus is omitted the local status
        /// written is null, and aRepeatStatus is widened to long for RepeatStatus.
        /// </summary>
        public static Command InsertTagCommand(long aId, long aPlanId, long aGroupId, ETagType aType, String aLocalStatus = null, int aRepeatStatus = 0)
        {
            return Tag.Insert(BCrownStyleEditor.GetEditorTagParameter(aId, aPlanId, aGroupId, aType, aLocalStatus, aRepeatStatus));
        }
    }
}
