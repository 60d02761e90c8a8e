/*
 * Reads ideas, plan membership and materials (word packages, images, logos) for one account from
 * that account's database, with one static query method per need. Each method resolves the
 * database with DBKeyHelper.GetDBIndex, builds a Command from table column descriptors with joins
 * and a WhereBuilder filter, then runs it as a reader, a row count or a scalar. Ideas reach their
 * plan through IdeaList, and plan-level settings come from IdeaPubEdit joined on PlanId.
 * GetImageFileItem is the only method that also calls the Lanmenia material API, used when no
 * local upload row matches. Only GetWordPackageDataSource catches and logs exceptions; the other
 * methods let them propagate.
 */
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using Prilarix.LanmeNia;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 业务类
    /// </summary>
    public partial class BIdea
    {
        private static SqlColumn[] cachedColumns;





        /// <summary>
        /// Forwards unchanged to GetWordPackageDataSource, so it has the same empty-list and
        /// error-logging behavior.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        /// <summary>
        /// 获取账户下，有效的词包素材，以下拉集合的形式
        /// </summary>
        /// <param name="accountid"></param>
        /// <returns></returns>
        // 033 ModuleIdeaTitleList's form (DataCache.GetRoyal): the account's word packages.
        public static List<KeyValueItem> GetRoyal(long accountid) => GetWordPackageDataSource(accountid);

        /// <summary>
        /// Builds one dropdown entry per word-package row: Key is the id as text, Value is a
        /// display label and Tag is the raw package name. It returns an empty list for a
        /// non-positive account id. If any exception occurs, it returns whatever entries were added
        /// before the failure.
        /// </summary>
        public static List<KeyValueItem> GetWordPackageDataSource(long accountid)
        {
            List<KeyValueItem> Source = new List<KeyValueItem>();

            try
            {
                // Stops non-positive ids before GetDBIndex is reached, so they never select a
                // database.
                if (accountid <= 0) return Source;

                // No WhereBuilder is set, so every row in the account's word-package table is
                // read.
                Command cmd = HuiChuan.MaterialWordPackage.Select(new SqlColumn[] { HuiChuan.MaterialWordPackage.Id, HuiChuan.MaterialWordPackage.PackageName, HuiChuan.MaterialWordPackage.PackageTypeDesc });
                cmd.Sort = new Sort(HuiChuan.MaterialWordPackage.Id, false);
                var qResult = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountid)).Read();
                foreach (var item in qResult)
                {
                    // Direct casts throw if a column comes back null or as another type. The catch
                    // below then ends the loop and keeps only the entries added so far.
                    var packageId = (long)item[HuiChuan.MaterialWordPackage.Id];
                    var packageName = (string)item[HuiChuan.MaterialWordPackage.PackageName];
                    var mediasize = (string)item[HuiChuan.MaterialWordPackage.PackageTypeDesc];
                    // Null parts become empty text. For example, name "A" with type "B" gives
                    // "A(B词包)", and a row with both null gives "(词包)".
                    var value = (packageName ?? string.Empty) + "(" + (mediasize ?? string.Empty) + "词包)";
                    Source.Add(new KeyValueItem() { Key = packageId.ToString(), Value = value, Tag = packageName });
                }
            }
            catch (Exception ex1)
            {
                // The error is logged and not rethrown, so callers cannot tell a failed query from
                // an account with no packages.
                AppLogger.Logger.Error("获取词包素材数据源错误", ex1);
            }
            return Source;

        }

        /// <summary>
        /// Works in two passes: it first reads the PlanId of each given idea, then for each of
        /// those rows reads every idea id in that plan. The given ideas reappear in the output
        /// because they belong to their own plans. Results are not de-duplicated: ideas 10 and 11
        /// both in plan 5, which holds {10, 11, 12}, give 10, 11, 12, 10, 11, 12. A null list
        /// throws at ToArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<long> GetSamePlanIdeas(long accid, List<long> ideaid)
        {
            DBIndex dBIndex = DBKeyHelper.GetDBIndex(accid);

            List<long> ret = new List<long>();

            Command cmdplan = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.PlanId);
            cmdplan.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaid.ToArray();
            var qResulIdeaList = cmdplan.ExecuteDataReader(dBIndex).Read();
            foreach (var item in qResulIdeaList)
            {
                Command cmdidea = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId);
                // A plan value that MyConvert cannot parse becomes 0, and plan 0 is then queried.
                cmdidea.WhereBuilder = HuiChuan.IdeaList.PlanId == MyConvert.ToLong((string)item.Data[0], 0);
                var qResulIdeaList1 = cmdidea.ExecuteDataReader(dBIndex).Read();
                foreach (var ideaIds in qResulIdeaList1)
                {
                    // An unparseable idea id is added as 0 rather than skipped.
                    ret.Add(MyConvert.ToLong(ideaIds.Data[0].Value, 0));
                }
            }

            return ret;
        }

        /// <summary>
        /// 获得本地已经加载的计划Id集合
        /// </summary>
        /// <param name="_index"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<long> GetPlanIds(DBIndex _index)
        {
            // Returns every PlanId stored in IdeaPubEdit for the given database, in reader order,
            // with no filter or de-duplication. It takes a DBIndex directly, so the caller must
            // resolve the account's database first.
            List<long> plans = new List<long>();

            var dr = HuiChuan.IdeaPubEdit.Select(HuiChuan.IdeaPubEdit.PlanId).ExecuteDataReader(_index);
            foreach (DataReaderItem temDR in dr.Read())
            {
                plans.Add((long)temDR.Data[0]);
            }

            return plans;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExistPlan(DBIndex aIndex, long aPlanId)
        {
            var select = HuiChuan.IdeaPubEdit.Select(HuiChuan.IdeaPubEdit.PlanId);
            select.WhereBuilder = HuiChuan.IdeaPubEdit.PlanId == aPlanId;
            // Any non-null scalar counts as a match, so true means at least one IdeaPubEdit row
            // has this plan id.
            return select.ExecuteScalar(aIndex) != null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aIdeaId)
        {
            // Starts from the big-picture editor row and left-joins IdeaList by IdeaId, then
            // IdeaPubEdit by PlanId. An editor row with no list or plan entry still comes back,
            // with those plan columns empty.
            DBIndex index = DBKeyHelper.GetDBIndex(aAccId);

            Command c = HuiChuan.IdeaBigPicEditor.Select(
            HuiChuan.IdeaBigPicEditor.IdeaId,
            HuiChuan.IdeaBigPicEditor.EditorTag,
            HuiChuan.IdeaBigPicEditor.Pause,
            HuiChuan.IdeaBigPicEditor.State,
            HuiChuan.IdeaBigPicEditor.Title,
            HuiChuan.IdeaBigPicEditor.Source,
            HuiChuan.IdeaBigPicEditor.Pic1Img,
            HuiChuan.IdeaPubEdit.ShowMode,//创意展现方式：1智能展现，0静态展现
            HuiChuan.IdeaBigPicEditor.LocalStatus,
            HuiChuan.IdeaBigPicEditor.RepeatTag,
            HuiChuan.IdeaPubEdit.ClickMonitorUrl,//点击链接监测
            HuiChuan.IdeaPubEdit.Label,//公共-创意标签
            HuiChuan.IdeaPubEdit.Industry,//公共-合作伙伴创意所属行业
            HuiChuan.IdeaPubEdit.LogoId,//公共-合作伙伴logo
            HuiChuan.IdeaPubEdit.CommonSource,//公共-创意来源
            HuiChuan.IdeaBigPicEditor.ShowMode.As("ShowMode"));
            c.LeftJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.IdeaBigPicEditor.IdeaId, HuiChuan.IdeaList.IdeaId));
            c.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));
            c.WhereBuilder = HuiChuan.IdeaBigPicEditor.IdeaId == aIdeaId;
            DataReader dr = c.ExecuteDataReader(index);
            c.GetSqlText(index);
            // Returns null when no editor row matches the idea id or when Read() itself returns
            // null.
            var item = dr.Read()?.ToList().Cast<DataReaderItem?>().FirstOrDefault();
            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> Select(long accId, long? ideaId, long? planid)
        {
            // Gathers every column of five tables, then removes five and reinserts them at the
            // front so callers reading by position find them first.
            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            var columns = new List<SqlColumn>();


            columns.AddRange(HuiChuan.Idea.GetSqlColumns());
            columns.AddRange(HuiChuan.IdeaList.GetSqlColumns());
            columns.AddRange(HuiChuan.MaterialMcVideo.GetSqlColumns());
            columns.AddRange(HuiChuan.MaterialMcLogo.GetSqlColumns());
            columns.AddRange(HuiChuan.IdeaPubEdit.GetSqlColumns());
            // Removing IdeaList.IdeaId without reinserting it leaves Idea.IdeaId as the only idea
            // id column.
            columns.RemoveAll(t => Equals(t.Column, HuiChuan.IdeaList.IdeaId));
            columns.RemoveAll(t => Equals(t.Column, HuiChuan.Idea.Description));
            columns.RemoveAll(t => Equals(t.Column, HuiChuan.IdeaPubEdit.LogoId));
            columns.RemoveAll(t => Equals(t.Column, HuiChuan.MaterialMcLogo.AuditState));
            columns.RemoveAll(t => Equals(t.Column, HuiChuan.MaterialMcLogo.LocalStatus));
            // The inserts run in order, and the final Insert at index 3 pushes AuditState to 4.
            // The prefix therefore becomes IdeaId, Description, LogoId, LocalStatus, AuditState.
            columns.Insert(0, HuiChuan.Idea.IdeaId);
            columns.Insert(1, HuiChuan.Idea.Description);
            columns.Insert(2, HuiChuan.IdeaPubEdit.LogoId);
            columns.Insert(3, HuiChuan.MaterialMcLogo.AuditState);
            columns.Insert(3, HuiChuan.MaterialMcLogo.LocalStatus);
            Command cmd = HuiChuan.Idea.Select(columns.ToArray());
            // Both inner joins drop ideas that have no IdeaList row, or whose GroupId has no
            // GroupEditor row. The video, logo and plan-settings joins are left joins, so missing
            // materials only leave those columns empty.
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(HuiChuan.Idea.IdeaId, HuiChuan.IdeaList.IdeaId));
            cmd.LeftJoin(HuiChuan.MaterialMcVideo, new ColumnPair(HuiChuan.Idea.VideoId, HuiChuan.MaterialMcVideo.HcVideoId));//视频素材
            cmd.LeftJoin(HuiChuan.MaterialMcLogo, new ColumnPair(HuiChuan.Idea.LogoId, HuiChuan.MaterialMcLogo.LogoId));//logo素材
            cmd.InnerJoin(HuiChuan.IdeaList, HuiChuan.GroupEditor, new ColumnPair(HuiChuan.IdeaList.GroupId, HuiChuan.GroupEditor.GroupId));//推广标签id
            cmd.LeftJoin(HuiChuan.IdeaList, HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));
            // ideaId takes precedence; planid is used only when ideaId is null, and the two are
            // never combined.
            if (ideaId != null)
            {
                cmd.WhereBuilder = HuiChuan.Idea.IdeaId == ideaId;
            }
            else
            {
                cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == planid;
            }

            cmd.GetSqlText(index);
            return cmd.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// 自定义列数据查询 带筛选条件
        /// </summary>
        /// <param name="aTable">原columns.aTable</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<DataReaderItem> SelectExportIdea(long accId, long? ideaId, long? planid, Table aTable)
        {
            // Returns null rather than an empty sequence, so callers must check before
            // enumerating.
            if (aTable == null)
                return null;
            DBIndex index = DBKeyHelper.GetDBIndex(accId);
            var columns = new List<SqlColumn>();

            // The caller's table columns come first, followed by IdeaPubEdit and then IdeaList.
            columns.AddRange(aTable.GetSqlColumns());
            columns.AddRange(HuiChuan.IdeaPubEdit.GetSqlColumns());
            columns.AddRange(HuiChuan.IdeaList.GetSqlColumns());
            Command cmd = aTable.Select(columns.ToArray());
            // The caller's table must expose a column named "ideaId". Its rows without a matching
            // IdeaList entry are dropped by this inner join.
            cmd.InnerJoin(HuiChuan.IdeaList, new ColumnPair(aTable["ideaId"], HuiChuan.IdeaList.IdeaId));
            cmd.LeftJoin(HuiChuan.IdeaPubEdit, new ColumnPair(HuiChuan.IdeaList.PlanId, HuiChuan.IdeaPubEdit.PlanId));
            // Filters on IdeaList.IdeaId rather than the caller table's own id column; planid is
            // used only when ideaId is null.
            if (ideaId != null)
            {
                cmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId;
            }
            else
            {
                cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == planid;
            }
            return cmd.ExecuteDataReader(index).Read();
        }

        /// <summary>
        /// 创意初加载
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, long planId, params SqlColumn[] columns)
        {
            // Selects only the columns the caller passes. It returns the DataReader unread, so the
            // caller decides whether to use Count or Read.
            Command cmd = HuiChuan.Idea.Select(columns);
            cmd.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SamePlanIsExist(long accId, long planid)
        {
            // Runs the same test as ExistPlan, but takes an account id and decides by the reader's
            // row Count instead of a scalar.
            Command cmd = HuiChuan.IdeaPubEdit.Select(HuiChuan.IdeaPubEdit.PlanId);
            cmd.WhereBuilder = HuiChuan.IdeaPubEdit.PlanId == planid;

            cmd.GetSqlText(DBKeyHelper.GetDBIndex(accId));
            
            if (cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Count > 0)
            {
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? Select(long accId, long ideaId, params SqlColumn[] columns)
        {
            Command cmd = HuiChuan.Idea.Select(columns);
            cmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId;

            DataReader dr = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            // Returns null when the reader is null or has no rows; otherwise returns the first row
            // even if several match.
            if (dr != null && dr.Count > 0)
            {
                return dr.Read().FirstOrDefault();
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MFileItem GetImageFileItem(long accId, string hcimageUrl)
        {
            // A null or empty URL returns null before any database or API call.
            if (string.IsNullOrEmpty(hcimageUrl))
            {
                return null;
            }

            DBIndex index = DBKeyHelper.GetDBIndex(accId);

            Command cmd = HuiChuan.MaterialUploadImage.Select(new SqlColumn[] { HuiChuan.MaterialUploadImage.Id, HuiChuan.MaterialUploadImage.HcImageUrl, HuiChuan.MaterialUploadImage.Name });
            cmd.WhereBuilder = HuiChuan.MaterialUploadImage.HcImageUrl == hcimageUrl;
            DataReader dr = cmd.ExecuteDataReader(index);
            cmd.GetSqlText(index);
            // When no local upload row matches, the item is built from the platform instead. It
            // first asks for a deleted-image record, and only if that is null registers the URL
            // through AddDeleteImage and uses its Data.
            if (dr == null || dr.Count <= 0)
            {
                var ImageInfo = QuaveNor.Feed.Lanmenia.Material.GetDeletedImage(SDK.Auth.GetAuth(Prilarix.Common.EPlatform.HuiChuan, accId), hcimageUrl);
                if (ImageInfo == null)
                {
                    var addResult = QuaveNor.Feed.Lanmenia.Material.AddDeleteImage(accId, hcimageUrl);
                    ImageInfo = addResult.Data;
                }
                if (ImageInfo != null)
                {
                    // The local path joins the user image material folder with Md5 plus extension,
                    // e.g. Md5 "abc" and Extension "jpg" give "abc.jpg" in that folder. FileId is
                    // left at its default here.
                    return new MFileItem()
                    {
                        AccId = accId,
                        FileFullFile = Path.Combine(SDK.Config.GetUserMaterialPath(QuaveNor.EPlatform.Huichuan, SDK.EForderType.Image), ImageInfo.Md5 + "." + ImageInfo.Extension),
                        FileMd5 = ImageInfo.Md5,
                        FileHcName = ImageInfo.Md5,
                        FileHcUrl = ImageInfo.HcImageUrl
                    };
                }
                else
                {
                    return null;
                }
            }
            // With local rows, each row's id is looked up through ImageList, and the first
            // successful, non-empty answer is returned with that answer's file path. If no row
            // succeeds, the method falls through to null.
            foreach (DataReaderItem item in dr.Read())
            {
                // An id that cannot be parsed becomes 0, and 0 is what gets sent to ImageList.
                long imageId = MyConvert.ToLong(((string)item[HuiChuan.MaterialUploadImage.Id]), 0);
                string hcUrl = item[HuiChuan.MaterialUploadImage.HcImageUrl].ToString();
                string imageName = item[HuiChuan.MaterialUploadImage.Name].ToString();

                ReturnArray<ImageFileInfo> result =QuaveNor.Feed.Lanmenia.Material.ImageList(accId, new List<long>() { imageId });
                if (result.Status == EStatus.Succeed && result.Datas != null && result.Datas.Length > 0)
                {
                    return new MFileItem() { AccId = accId, FileHcUrl = hcUrl, FileId = imageId, FileFullFile = result.Datas[0].FullFile, FileMd5 = result.Datas[0].Md5, FileHcName = imageName };
                }
            }

            return null;
        }

        /// <summary>
        /// 获得当前账户下的logoUrl
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="logoid"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetlogoUrl(long accid, long logoid)
        {
            // There are three outcomes: null for a non-positive account, empty text when no logo
            // row or a null value is found, and otherwise the stored URL.
            if (accid <= 0) return null;
            
            DBIndex index = DBKeyHelper.GetDBIndex(accid);

            Command cmd = HuiChuan.MaterialMcLogo.Select(HuiChuan.MaterialMcLogo.LogoUrl);
            cmd.WhereBuilder = HuiChuan.MaterialMcLogo.LogoId == logoid;

            var objresult = (cmd.ExecuteScalar(index))?.ToString();
            if (objresult != null)
                return objresult;
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetHcImageUrl(long accid, string Md5)
        {
            string result = "";

            // This guard rejects only negative ids, so account 0 passes here, unlike GetlogoUrl. A
            // null Md5 returns null, while an unknown Md5 returns empty text.
            if (accid < 0 || Md5 == null)
            {
                return null;
            }
            DBIndex index = DBKeyHelper.GetDBIndex(accid);

            // The lookup takes two steps: the Md5 finds the image id in ImagesMd5, then that id
            // finds HcImageUrl in MaterialUploadImage.
            Command cmdimageId = HuiChuan.ImagesMd5.Select(HuiChuan.ImagesMd5.Id);
            cmdimageId.WhereBuilder = HuiChuan.ImagesMd5.MD5 == Md5;

            var objresult = (cmdimageId.ExecuteScalar(index))?.ToString();
            if (objresult != null && objresult != "")
            {
                Command cmdimage = HuiChuan.MaterialUploadImage.Select(HuiChuan.MaterialUploadImage.HcImageUrl);
                cmdimage.WhereBuilder = HuiChuan.MaterialUploadImage.Id == objresult;
                // A missing upload row makes result null, which the check below turns into empty
                // text.
                result = (cmdimage.ExecuteScalar(index))?.ToString();
            }
            if (result != null)
                return result;
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Feed.Lanmenia.Model.McLogo GetlogoContent(long accid, string Md5)
        {
            // Only an exactly empty Md5 or a negative id returns null; a null Md5 passes and is
            // queried.
            if (accid < 0 || Md5 == "") return null;

            McLogo a = new McLogo();

            DBIndex index = DBKeyHelper.GetDBIndex(accid);
            Command cmdlogoId = HuiChuan.LogosMd5.Select(HuiChuan.LogosMd5.LogoId, HuiChuan.MaterialMcLogo.LogoName, HuiChuan.MaterialMcLogo.AuditState, HuiChuan.MaterialMcLogo.LogoUrl, HuiChuan.MaterialMcLogo.LocalStatus);
            cmdlogoId.WhereBuilder = HuiChuan.LogosMd5.MD5 == Md5;
            var qResul = cmdlogoId.ExecuteDataReader(index).Read();
            // Each row overwrites the same object, so the last row wins. With no rows, a McLogo
            // with default values is returned, never null.
            foreach (var item in qResul)
            {
                // An unparseable logo id becomes 0.
                a.LogoId = MyConvert.ToLong((string)item.Data[0], 0);
                a.LogoName = (item.Data[1]).ToString(); ;
                a.LogoUrl = (item.Data[3]).ToString();
            }

            return a;
        }
    }
}
