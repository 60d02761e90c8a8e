/*
 * Writes Toutiao ad data into local MySQL tables through a query builder: ideas with their
 * material rows, keywords, image and video materials, tools-video lists, custom audiences and data
 * sources. Each public method turns its input objects into ParameterArray rows through a private
 * Build helper, then runs Insert, UpdateIgnoreNull or Delete commands with the MySQL action taken
 * from the Auth. Ideas and keywords are split across a detail table and a list table, so their
 * builders return one row and hand back the other through an out parameter. Where one write
 * depends on another, the second runs only after the first reports success, and -1 means the chain
 * stopped early. The material, md5, audience and data-source deletes return 0 without touching the
 * database when the account is not on the Toutiao platform.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;
using PlanIdeaInfo = QuaveNor.Model.IdeaTtInfo;
using ImageInfo = QuaveNor.Toutiao.Model.ImageInfo;
using KeywordInfo = QuaveNor.Toutiao.Model.KeywordInfo;
using Prilarix.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        /// <summary>
        /// 更新创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ideas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent2(Auth auth, PlanIdeaInfo[] ideas)
        {
            // Two commands are collected for each idea, one for Idea and one for IdeaList. They
            // are executed together at the end, so three ideas give six commands.
            List<Command> commands = new List<Command>();
            // Gathers the material rows of every idea in the batch, so the delete-then-insert
            // below runs once for the whole batch rather than once per idea.
            List<Parameters> metarials = new List<Parameters>();
            foreach (var v in ideas)
            {
                // The builder's return value is the Idea-table row. Through its out parameters it
                // also yields the IdeaList columns and the material rows, and both are used on the
                // next lines. The update is filtered by this idea's IdeaId.
                commands.Add(TouTiao.Idea.UpdateIgnoreNull(
                   BuildIdeaParameters(v, out Parameter[] parameter1, out List<ParameterArray> tmp1), TouTiao.Idea.IdeaId == v.IdeaId));
                // parameter1 carries IdeaId, GroupId, PlanId and Title and is applied to the
                // IdeaList row with the same IdeaId, keeping the list table in step with the Idea
                // table.
                commands.Add(TouTiao.IdeaList.UpdateIgnoreNull(parameter1, TouTiao.IdeaList.IdeaId == v.IdeaId));
                
                // Each ParameterArray is cast to Parameters so it can join one flat insert batch.
                // Ideas whose Metarials is null or empty add nothing here.
                if (tmp1.Count > 0) metarials.AddRange(tmp1.Select(p => (Parameters)p));
            }
            
            // Starts as true so that a batch without materials goes straight on to the idea
            // updates.
            bool success = true;
            // Materials are replaced wholesale: every material row for every idea in the batch is
            // deleted, then all the new rows are inserted. The delete may remove no rows, but the
            // insert must report at least one row added. Otherwise the idea updates are
            // skipped and the method returns -1. If no idea carries materials, existing material
            // rows are left untouched.
            if (success && metarials.Count > 0)
                success = TouTiao.IdeaMetarials.Delete(TouTiao.IdeaMetarials.IdeaId == ideas.Select(q => (Value)q.IdeaId).ToArray())
                     .ExecuteNonQuery(auth.ToMySqlAction()) >= 0 && TouTiao.IdeaMetarials.Insert(metarials.ToArray()).ExecuteNonQuery(auth.ToMySqlAction()) > 0;
            // commands is empty only when ideas is empty. In that case nothing is executed and the
            // method falls through to -1.
            if (success && commands.Count > 0)
                return Operation.ExecuteNonQuery(auth.ToMySqlAction(), commands.ToArray());
            // Reached when ideas was empty or the material replacement failed. For ideas = [] the
            // material block is skipped, commands.Count is 0, and -1 comes back.
            return -1;
        }


        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ideas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteIdea2Event(Auth auth, long[] ideas)
        {
            // An empty id array passes null as the condition, not an empty id list. Otherwise
            // IdeaId is matched against every given id. Only the Idea table is targeted; IdeaList
            // and IdeaMetarials rows are not deleted by this call.
            return TouTiao.Idea.Delete(ideas.Length == 0 ? null : TouTiao.Idea.IdeaId == ideas.Select(q => (Value)q).ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 创意列表
        /// </summary>
        /// <param name="idea"></param>
        /// <param name="listParameters"></param>
        /// <param name="metarialRows"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildIdeaParameters(PlanIdeaInfo idea, out Parameter[] listParameters, out List<ParameterArray> metarialRows)
        {
            // The IdeaList row takes only the four identifying and display columns. The rest of
            // the idea goes into ideaRow below.
            ParameterArray listRow = new ParameterArray();
            listRow.Add(TouTiao.IdeaList.IdeaId, idea.IdeaId, false);
            listRow.Add(TouTiao.IdeaList.GroupId, idea.GroupId, false);
            listRow.Add(TouTiao.IdeaList.PlanId, idea.PlanId, false);
            listRow.Add(TouTiao.IdeaList.Title, idea.Title, false);
            // Converted to a plain array for the out parameter, which EditEvent2 passes straight
            // to IdeaList.UpdateIgnoreNull.
            listParameters = listRow.ToArray();
            // Always created, even with no materials, so callers can test Count without a null
            // check.
            metarialRows = new List<ParameterArray>();
            // A null or empty Metarials list leaves metarialRows empty, and EditEvent2 then does
            // not touch existing material rows.
            if (idea.Metarials != null && idea.Metarials.Count > 0)
            {
                // ArrIndex stores the material's position in the list. The first material gets 0
                // and the third gets 2, so a later read can restore the order.
                for (int index = 0; index < idea.Metarials.Count; index++)
                {
                    // One row per material, each tagged with the owning IdeaId so the batch delete
                    // in EditEvent2 can find it by idea.
                    ParameterArray metarialRow = new ParameterArray();
                    metarialRow.Add(TouTiao.IdeaMetarials.IdeaId, idea.IdeaId, false);
                    metarialRow.Add(TouTiao.IdeaMetarials.ArrIndex, index, false);
                    metarialRow.Add(TouTiao.IdeaMetarials.Title, idea.Metarials[index].Title, false);
                    metarialRow.Add(TouTiao.IdeaMetarials.ImageId, idea.Metarials[index].ImageId, false);
                    metarialRow.Add(TouTiao.IdeaMetarials.Videoid, idea.Metarials[index].VideoId, false);
                    metarialRows.Add(metarialRow);
                }
            }
            // The full Idea-table row, built last and returned. Note that the model's OptStatus is
            // written into the Pause column.
            ParameterArray ideaRow = new ParameterArray();
            ideaRow.Add(TouTiao.Idea.IdeaId, idea.IdeaId, false);
            ideaRow.Add(TouTiao.Idea.Status, idea.Status, false);
            ideaRow.Add(TouTiao.Idea.Pause, idea.OptStatus, false);
            ideaRow.Add(TouTiao.Idea.CreativeWordIds, idea.CreativeWordIds, false);
            ideaRow.Add(TouTiao.Idea.Title, idea.Title, false);
            ideaRow.Add(TouTiao.Idea.ImageMode, idea.ImageMode, false);
            ideaRow.Add(TouTiao.Idea.ImageIds, idea.ImageIds, false);
            ideaRow.Add(TouTiao.Idea.ImageId, idea.ImageId, false);
            ideaRow.Add(TouTiao.Idea.Videoid, idea.VideoId, false);
            ideaRow.Add(TouTiao.Idea.ThirdPartyId, idea.ThirdPartyId, false);
            return ideaRow;
        }

        #region 关键词

        /// <summary>
        /// -关键词数据全量到本地-
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, params KeywordInfo[] datas)
        {
            // keywordList collects the Keyword-table rows returned by the builder. keyword
            // collects the KeywordList rows handed back through its out parameter.
            List<Parameters> keywordList = new List<Parameters>();
            List<Parameters> keyword = new List<Parameters>();

            foreach (var v in datas)
            {
                keywordList.Add(BuildKeywordInfoParameters(v, out var param1));
                keyword.Add(param1);
            }

            // KeywordList is written first, and Keyword is inserted only if that insert adds at
            // least one row. Otherwise the method returns -1 and no Keyword rows are written.
            if (TouTiao.KeywordList.Insert(keyword.ToArray()).ExecuteNonQuery(auth.ToMySqlAction()) > 0)
            {
                // The returned count covers the Keyword insert only, not the KeywordList rows
                // already added.
                return TouTiao.Keyword.Insert(keywordList.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
            }
            return -1;
        }

        /// <summary>
        /// -关键词更新-
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params KeywordInfo[] datas)
        {
            // Two update commands are collected for each successful keyword result. All of them
            // are run in one Operation.ExecuteNonQuery call.
            List<Command> commands = new List<Command>();
            foreach (var v in datas)
            {
                // A KeywordInfo whose SuccessList is null adds no commands.
                if (v.SuccessList != null)
                {
                    foreach (DatasErrorOrSuccess tmp in v.SuccessList)
                    {
                        // The returned row updates Keyword and the out row updates KeywordList,
                        // both filtered by the same tmp.KeywordId.
                        commands.Add(TouTiao.Keyword.UpdateIgnoreNull(BuildUpdateKeywordParameters(tmp, out ParameterArray param1), TouTiao.Keyword.KeywordId == tmp.KeywordId)); // 更新本地
                        commands.Add(TouTiao.KeywordList.UpdateIgnoreNull(param1, TouTiao.KeywordList.KeywordId == tmp.KeywordId));
                    }
                }
            }
            // The count comes from the single batched execution. When no entry had a SuccessList,
            // an empty command array is passed.
            return Operation.ExecuteNonQuery(auth.ToMySqlAction(), commands.ToArray());
        }

        /// <summary>
        /// -添加关键词-
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddEvent(Auth auth, params KeywordInfo[] datas)
        {
            // Same two-list layout as ListEvent, but the rows come from each SuccessList entry
            // rather than from the KeywordInfo itself.
            List<Parameters> keywordList = new List<Parameters>();
            List<Parameters> keyword = new List<Parameters>();
            foreach (KeywordInfo keywordInfo in datas)
            {
                // Entries with a null SuccessList are skipped, so only keywords listed there are
                // stored.
                if (keywordInfo.SuccessList != null)
                {
                    foreach (DatasErrorOrSuccess tmp in keywordInfo.SuccessList)
                    {
                        keywordList.Add(BuildAddKeywordParameters(tmp, out ParameterArray param1));
                        keyword.Add(param1);
                    }
                }
            }
            // Same ordering rule as ListEvent: the Keyword insert runs only if the KeywordList
            // insert adds a row, otherwise -1.
            if (TouTiao.KeywordList.Insert(keyword.ToArray()).ExecuteNonQuery(auth.ToMySqlAction()) > 0)
            {
                return TouTiao.Keyword.Insert(keywordList.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
            }
            return -1;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="info"></param>
        /// <param name="listRow"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildAddKeywordParameters(DatasErrorOrSuccess info, out ParameterArray listRow)
        {
            // listRow is the KeywordList row, given to the caller through the out parameter.
            // keyword is the Keyword-table row and is the return value.
            listRow = new ParameterArray();
            ParameterArray keyword = new ParameterArray();
            listRow.Add(TouTiao.KeywordList.GroupId, info.GroupId, false);
            listRow.Add(TouTiao.KeywordList.PlanId, info.PlanId, false);
            listRow.Add(TouTiao.KeywordList.KeywordId, info.KeywordId, false);
            // Word is written to both tables. Unlike BuildKeywordInfoParameters, no WordId column
            // is set here.
            listRow.Add(TouTiao.KeywordList.Word, info.Word, false);

            keyword.Add(TouTiao.Keyword.KeywordId, info.KeywordId, false);
            keyword.Add(TouTiao.Keyword.Bid, info.Bid, false);
            keyword.Add(TouTiao.Keyword.BidType, info.BidType, false);
            keyword.Add(TouTiao.Keyword.MatchType, info.MatchType, false);
            // The model's IsPause flag is stored in the Pause column.
            keyword.Add(TouTiao.Keyword.Pause, info.IsPause, false);
            keyword.Add(TouTiao.Keyword.Word, info.Word, false);

            return keyword;
        }

        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteKeywordEvent(Auth auth, params long[] datas)
        {
            // Only the Keyword table is targeted. KeywordList rows with the same ids stay in
            // place. An empty array passes null as the condition.
            return TouTiao.Keyword.Delete(datas.Length == 0 ? null : TouTiao.Keyword.KeywordId == datas.Select(p => (Value)p).ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="info"></param>
        /// <param name="listRow"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildKeywordInfoParameters(KeywordInfo info, out ParameterArray listRow)
        {
            // Same split as BuildAddKeywordParameters, but it reads from a KeywordInfo and also
            // writes WordId into both the list row and the Keyword row.
            listRow = new ParameterArray();
            listRow.Add(TouTiao.KeywordList.GroupId, info.GroupId, false);
            listRow.Add(TouTiao.KeywordList.PlanId, info.PlanId, false);
            listRow.Add(TouTiao.KeywordList.KeywordId, info.KeywordId, false);
            listRow.Add(TouTiao.KeywordList.Word, info.Word, false);
            listRow.Add(TouTiao.KeywordList.WordId, info.WordId, false);
            ParameterArray keyword = new ParameterArray();
            keyword.Add(TouTiao.Keyword.KeywordId, info.KeywordId, false);
            keyword.Add(TouTiao.Keyword.Bid, info.Bid, false);
            keyword.Add(TouTiao.Keyword.BidType, info.BidType, false);
            keyword.Add(TouTiao.Keyword.MatchType, info.MatchType, false);
            keyword.Add(TouTiao.Keyword.Pause, info.IsPause, false);
            keyword.Add(TouTiao.Keyword.Word, info.Word, false);
            // WordId goes into both tables, as Word does.
            keyword.Add(TouTiao.Keyword.WordId, info.WordId, false);

            return keyword;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="info"></param>
        /// <param name="listRow"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Parameters BuildUpdateKeywordParameters(DatasErrorOrSuccess info, out ParameterArray listRow)
        {
            // Sets the same columns as the add builder. EditEvent applies the result with
            // UpdateIgnoreNull, keyed by KeywordId, in both tables.
            listRow = new ParameterArray();
            listRow.Add(TouTiao.KeywordList.GroupId, info.GroupId, false);
            listRow.Add(TouTiao.KeywordList.PlanId, info.PlanId, false);
            listRow.Add(TouTiao.KeywordList.KeywordId, info.KeywordId, false);
            listRow.Add(TouTiao.KeywordList.Word, info.Word, false);
            ParameterArray keyword = new ParameterArray();
            keyword.Add(TouTiao.Keyword.KeywordId, info.KeywordId, false);
            keyword.Add(TouTiao.Keyword.Bid, info.Bid, false);
            keyword.Add(TouTiao.Keyword.BidType, info.BidType, false);
            keyword.Add(TouTiao.Keyword.MatchType, info.MatchType, false);
            keyword.Add(TouTiao.Keyword.Pause, info.IsPause, false);
            keyword.Add(TouTiao.Keyword.Word, info.Word, false);

            return keyword;
        }
        #endregion

        #region 图片素材

        /// <summary>
        /// 批量添加图片素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListImageEvent(Auth auth, ImageInfo[] infoArray)
        {
            // One row is built for each ImageInfo, and all rows go in a single Insert whose
            // affected-row count is returned.
            var p = new List<Parameters>();
            foreach (var v in infoArray)
            {
                p.Add(BuildImageParameters(v));
            }
            return TouTiao.MaterialImage.Insert(p.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 删除图片素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageInfoEventt(Auth auth, params long[] ids)
        {
            // Accounts on another platform get 0 at once, and no table is touched.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            // Stays null when ids is empty, and that null condition is what the final Delete
            // receives.
            WhereBuilder whereBuilder = null;
            if (ids.Length != 0)
            {
                // The column is picked from the runtime type of the first id. The elements of a
                // long[] box as Int64, so this branch matches on Id.
                if (ids[0].GetType() == typeof(Int64))
                {
                    whereBuilder = TouTiao.MaterialImage.Id == ids;
                }
                else if (ids[0].GetType() == typeof(String))
                {
                    whereBuilder = TouTiao.MaterialImage.MaterialId == ids;
                }
            }
            // When ids is non-empty, the ImagesMd5 rows are deleted first, and the material delete
            // runs only if that call returns zero or more. When ids is empty, the short-circuit
            // skips the md5 call, which needs at least one id.
            if (ids.Length == 0 || DeleteImageTtMd5Eventt(auth, ids, true) >= 0)
            {
                return TouTiao.MaterialImage.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
            }
            // Reached only when the md5 delete returned a negative count.
            return -1;
        }

        /// <summary>
        /// 删除图片md5值
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="isEqual"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteImageTtMd5Eventt(Auth auth, long[] ids, bool isEqual = true)
        {
            // Returns 0 for accounts on another platform before ids is inspected.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            WhereBuilder whereBuilder = null;
            // Callers must pass at least one id, because ids[0] is read here without a length
            // check.
            if (ids[0].GetType() == typeof(Int64))
            {
                whereBuilder = TouTiao.ImagesMd5.Id == ids;
            }
            else if (ids[0].GetType() == typeof(String))
            {
                whereBuilder = TouTiao.ImagesMd5.MaterialId == ids;
            }
            // Removes the ImagesMd5 rows picked above. DeleteImageInfoEventt uses the result to
            // decide whether to go on.
            return TouTiao.ImagesMd5.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 图片信息
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildImageParameters(ImageInfo image)
        {
            // Maps ten ImageInfo fields one to one onto MaterialImage columns of the same names.
            ParameterArray row = new ParameterArray();
            row.Add(TouTiao.MaterialImage.Id, image.Id, false);
            row.Add(TouTiao.MaterialImage.Size, image.Size, false);
            row.Add(TouTiao.MaterialImage.Width, image.Width, false);
            row.Add(TouTiao.MaterialImage.Height, image.Height, false);
            row.Add(TouTiao.MaterialImage.Url, image.Url, false);
            row.Add(TouTiao.MaterialImage.Format, image.Format, false);
            row.Add(TouTiao.MaterialImage.Signature, image.Signature, false);
            row.Add(TouTiao.MaterialImage.MaterialId, image.MaterialId, false);
            row.Add(TouTiao.MaterialImage.CreateTime, image.CreateTime, false);
            row.Add(TouTiao.MaterialImage.Filename, image.Filename, false);
            return row;
        }
        #endregion

        #region 视频素材

        /// <summary>
        /// 批量添加视频素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListVideoEvent(Auth auth, VideoInfo[] infoArray)
        {
            // One row is built for each VideoInfo, and all rows go in one Insert whose count is
            // returned.
            var p = new List<Parameters>();
            foreach (var v in infoArray)
            {
                p.Add(BuildVideoParameters(v));
            }
            return TouTiao.MaterialVideo.Insert(p.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 删除视频素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoInfoEventt(Auth auth, params object[] ids)
        {
            // Accounts on another platform get 0 and nothing is deleted.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            WhereBuilder whereBuilder = null;
            if (ids.Length != 0)
            {
                // ids is object[], so the first element's runtime type decides the form of every
                // id. When it is a long, each id is turned into its string form and matched
                // against Id.
                if (ids[0].GetType() == typeof(Int64))
                {
                    whereBuilder = TouTiao.MaterialVideo.Id == ids.Select(p => p.ToString()).ToArray();
                }
                else if (ids[0].GetType() == typeof(String))
                {
                    // When the first id is a string, each id is converted with Convert.ToInt64 and
                    // matched against MaterialId. A non-numeric string throws FormatException. If
                    // the first id is of any other type, whereBuilder stays null.
                    whereBuilder = TouTiao.MaterialVideo.MaterialId == ids.Select(p => Convert.ToInt64(p)).ToArray();
                }
            }
            // Same order as the image delete: the VideosMd5 rows go first for a non-empty list,
            // and the material rows are deleted only if that returns zero or more.
            if (ids.Length == 0 || DeleteVideoTtMd5Eventt(auth, ids, true) >= 0)
            {
                return TouTiao.MaterialVideo.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
            }
            return -1;
        }

        /// <summary>
        /// 删除视频素材md5值
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="isEqual"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteVideoTtMd5Eventt(Auth auth, object[] ids, bool isEqual = true)
        {
            // Returns 0 for accounts on another platform before ids is read.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            WhereBuilder whereBuilder = null;
            // ids[0] is read without a length check, so at least one id is required. The raw ids
            // are compared with no conversion, unlike in DeleteVideoInfoEventt.
            if (ids[0].GetType() == typeof(Int64))
            {
                whereBuilder = TouTiao.VideosMd5.Id == ids;
            }
            else if (ids[0].GetType() == typeof(String))
            {
                whereBuilder = TouTiao.VideosMd5.MaterialId == ids;
            }
            return TouTiao.VideosMd5.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 视频信息
        /// </summary>
        /// <param name="video"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildVideoParameters(VideoInfo video)
        {
            // Maps fourteen VideoInfo fields to MaterialVideo columns. VideoUrl is stored as Url
            // and VideoSignature as Signature.
            ParameterArray row = new ParameterArray();
            row.Add(TouTiao.MaterialVideo.Id, video.Id, false);
            row.Add(TouTiao.MaterialVideo.Size, video.Size, false);
            row.Add(TouTiao.MaterialVideo.Width, video.Width, false);
            row.Add(TouTiao.MaterialVideo.Height, video.Height, false);
            row.Add(TouTiao.MaterialVideo.Url, video.VideoUrl, false);
            row.Add(TouTiao.MaterialVideo.Format, video.Format, false);
            row.Add(TouTiao.MaterialVideo.Signature, video.VideoSignature, false);
            row.Add(TouTiao.MaterialVideo.MaterialId, video.MaterialId, false);
            row.Add(TouTiao.MaterialVideo.CreateTime, video.CreateTime, false);
            row.Add(TouTiao.MaterialVideo.Filename, video.Filename, false);
            row.Add(TouTiao.MaterialVideo.BitRate, video.BitRate, false);
            row.Add(TouTiao.MaterialVideo.Source, video.Source, false);
            row.Add(TouTiao.MaterialVideo.Duration, video.Duration, false);
            row.Add(TouTiao.MaterialVideo.PosterUrl, video.PosterUrl, false);
            return row;
        }

        /// <summary>
        /// 批量添加视频素材
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListVideoEvent(Auth auth, ToolsVideoGetInfo[] infoArray)
        {
            // videolist collects each builder's return row, and video collects the child rows
            // produced from every info's list.
            List<Parameters> videolist = new List<Parameters>();
            List<Parameters> video = new List<Parameters>();
            foreach (var v in infoArray)
            {
                videolist.Add(BuildToolsVideoParameters(v, out List<Parameters> son3));
                // Child rows from all infos are merged into one batch.
                video.AddRange(son3);
            }
            bool success = true;
            // The child rows go in first, and only when there are any. With no child rows success
            // stays true and the next insert still runs.
            if (success && video.Count > 0)
                success = TouTiao.MaterialToolsVideoList.Insert(video.ToArray()).ExecuteNonQuery(auth.ToMySqlAction()) > 0;
            // The per-info rows are inserted only if the child insert added a row or was skipped.
            // Otherwise -1 is returned.
            if (success)
                return TouTiao.MaterialToolsVideoList.Insert(videolist.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
            return -1;
        }



        /// <summary>
        /// 视频信息
        /// </summary>
        /// <param name="info"></param>
        /// <param name="rows"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildToolsVideoParameters(ToolsVideoGetInfo info, out List<Parameters> rows)
        {
            // Always created, so a null list yields an empty collection rather than null.
            rows = new List<Parameters>();
            if (info.list != null)
            {
                for (int index = 0; index < info.list.Count; index++)
                {
                    ParameterArray row = new ParameterArray();
                    // ArrIndex records the entry's position in info.list, starting at 0.
                    row.Add(TouTiao.MaterialToolsVideoList.ArrIndex, index, false);
                    row.Add(TouTiao.MaterialToolsVideoList.Id, info.list[index].Id, false);
                    row.Add(TouTiao.MaterialToolsVideoList.Width, info.list[index].Width, false);
                    row.Add(TouTiao.MaterialToolsVideoList.Height, info.list[index].Height, false);
                    row.Add(TouTiao.MaterialToolsVideoList.Url, info.list[index].Url, false);
                    // Each row is flattened with ToArray before it is stored as Parameters.
                    rows.Add(row.ToArray());
                }
            }
            ParameterArray result = new ParameterArray();
            return result;
        }
        #endregion

        #region dmp

        /// <summary>
        /// 向本地数据库添加人群包数据记录
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListCustomAudienceInfoEvent(Auth auth, CustomAudience[] infoArray)
        {
            // One row per CustomAudience goes into a single MaterialCustomAudience insert, and its
            // count is returned.
            var p = new List<Parameters>();
            foreach (var v in infoArray)
            {
                p.Add(BuildCustomAudienceParameters(v));
            }
            return TouTiao.MaterialCustomAudience.Insert(p.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 人群包信息
        /// </summary>
        /// <param name="audience"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildCustomAudienceParameters(CustomAudience audience)
        {
            // Copies fourteen CustomAudience fields one to one into MaterialCustomAudience
            // columns.
            ParameterArray row = new ParameterArray();
            row.Add(TouTiao.MaterialCustomAudience.CustomAudienceId, audience.CustomAudienceId, false);
            row.Add(TouTiao.MaterialCustomAudience.Isdel, audience.Isdel, false);
            row.Add(TouTiao.MaterialCustomAudience.DataSourceId, audience.DataSourceId, false);
            row.Add(TouTiao.MaterialCustomAudience.Name, audience.Name, false);
            row.Add(TouTiao.MaterialCustomAudience.Source, audience.Source, false);
            row.Add(TouTiao.MaterialCustomAudience.Status, audience.Status, false);
            row.Add(TouTiao.MaterialCustomAudience.CoverNum, audience.CoverNum, false);
            row.Add(TouTiao.MaterialCustomAudience.UploadNum, audience.UploadNum, false);
            row.Add(TouTiao.MaterialCustomAudience.CreateTime, audience.CreateTime, false);
            row.Add(TouTiao.MaterialCustomAudience.Tag, audience.Tag, false);
            row.Add(TouTiao.MaterialCustomAudience.PushStatus, audience.PushStatus, false);
            row.Add(TouTiao.MaterialCustomAudience.DeliveryStatus, audience.DeliveryStatus, false);
            row.Add(TouTiao.MaterialCustomAudience.ModifyTime, audience.ModifyTime, false);
            row.Add(TouTiao.MaterialCustomAudience.ThirdPartyInfo, audience.ThirdPartyInfo, false);
            return row;
        }

        /// <summary>
        /// 删除人群包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteDmpDataCustomAudienceEvent(Auth auth, params long[] ids)
        {
            // Accounts on another platform get 0 and nothing is deleted.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            WhereBuilder whereBuilder = null;
            if (ids.Length != 0)
            {
                // The long[] is compared directly against CustomAudienceId. With no ids,
                // whereBuilder stays null and the Delete is given that null condition.
                whereBuilder = TouTiao.MaterialCustomAudience.CustomAudienceId == ids;
            }
            return TouTiao.MaterialCustomAudience.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
        }

        #region 数据源

        /// <summary>
        /// 向本地数据库添加数据源数据记录
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListDataSourceInfoEvent(Auth auth, DmpDataSourceReadItem[] infoArray)
        {
            // One row per data-source item goes into a single MaterialDataSource insert, and its
            // count is returned.
            var p = new List<Parameters>();
            foreach (var v in infoArray)
            {
                p.Add(BuildDataSourceParameters(v));
            }
            return TouTiao.MaterialDataSource.Insert(p.ToArray()).ExecuteNonQuery(auth.ToMySqlAction());
        }

        /// <summary>
        /// 数据源信息
        /// </summary>
        /// <param name="dataSource"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ParameterArray BuildDataSourceParameters(DmpDataSourceReadItem dataSource)
        {
            // Copies thirteen DmpDataSourceReadItem fields, including ChangeLogs and
            // DefaultAudience, into MaterialDataSource columns of the same names.
            ParameterArray row = new ParameterArray();
            row.Add(TouTiao.MaterialDataSource.Name, dataSource.Name, false);
            row.Add(TouTiao.MaterialDataSource.DataSourceId, dataSource.DataSourceId, false);
            row.Add(TouTiao.MaterialDataSource.Description, dataSource.Description, false);
            row.Add(TouTiao.MaterialDataSource.Status, dataSource.Status, false);
            row.Add(TouTiao.MaterialDataSource.CoverNum, dataSource.CoverNum, false);
            row.Add(TouTiao.MaterialDataSource.UploadNum, dataSource.UploadNum, false);
            row.Add(TouTiao.MaterialDataSource.CreateTime, dataSource.CreateTime, false);
            row.Add(TouTiao.MaterialDataSource.ModifyTime, dataSource.ModifyTime, false);
            row.Add(TouTiao.MaterialDataSource.LastestPublishedChangeLogId, dataSource.LastestPublishedChangeLogId, false);
            row.Add(TouTiao.MaterialDataSource.LastestPublishedTime, dataSource.LastestPublishedTime, false);
            row.Add(TouTiao.MaterialDataSource.ChangeLogs, dataSource.ChangeLogs, false);
            row.Add(TouTiao.MaterialDataSource.DefaultAudience, dataSource.DefaultAudience, false);
            row.Add(TouTiao.MaterialDataSource.DataSourceType, dataSource.DataSourceType, false);

            return row;
        }

        /// <summary>
        /// 删除数据源
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="ids"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteDataSourceInfoEvent(Auth auth, params long[] ids)
        {
            // Accounts on another platform get 0 before any condition is built.
            if (auth.Plat != QuaveNor.EPlatform.TouTiao)
                return 0;
            WhereBuilder whereBuilder = null;
            if (ids.Length != 0)
            {
                // Each id is cast to Value before the comparison with DataSourceId. An empty array
                // leaves the condition null.
                whereBuilder = TouTiao.MaterialDataSource.DataSourceId == ids.Select(p => (Value)p).ToArray();
            }
            return TouTiao.MaterialDataSource.Delete(whereBuilder).ExecuteNonQuery(auth.ToMySqlAction());
        }
        #endregion
        #endregion
    }
}
