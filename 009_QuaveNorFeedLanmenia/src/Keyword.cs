/*
 * Wraps the keyword add, edit, delete, pause and lookup requests of one platform API and raises
 * static events so that subscribers can mirror each successful change. The static methods take an
 * account id, resolve its Auth, and run an instance method through OperManager.BatchOper (with
 * OperManager.Check for delete and pause). They then pass the items that succeeded to the callback
 * overloads List, Edit or Delete. Those overloads invoke ListEvent, EditEvent or DeleteEvent. Each
 * instance method posts one request through ResultArray and maps the response into KeywordInfo or
 * DeleteReturnItem arrays. Handlers attached to the events after a call do not see that call's
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.BelnoDex.Keyword;
using KeywordInfo = QuaveNor.Feed.Lanmenia.Model.KeywordInfo;


namespace QuaveNor.Feed.Lanmenia
{
    public class Keyword : BasicApi
    {
        /// <summary>
        /// Shared instance that every static wrapper uses to reach the instance request methods, so
        /// the wrappers hold no state of their own.
        /// </summary>
        private static readonly Keyword instance = new Keyword();

        #region 继续临时只能添加部分属性

        /// <summary>
        /// 读取关键词信息
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="ids"></param>
        /// <param name="idType"></param>
        /// <param name="operation"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> List(long accountId, long[] ids, EIdType idType = EIdType.Keyword, DataOperation operation = DataOperation.Insert)
        {
            // Resolves credentials for accountId before the lookup; the same auth is reused for
            // the callback so subscribers see which account the keywords belong to.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId);
            var res = instance.List(auth, ids, idType);
            // Only DataOperation.None suppresses the ListEvent callback; every other value,
            // including the default Insert, raises it for the fetched keywords.
            if (operation != DataOperation.None && res.Datas != null && res.Datas.Length > 0)
                List(auth, res.Datas);
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] keywordIds)
        {
            // A delete succeeds per id only when the platform reports it, so res.Datas holds just
            // the confirmed ids while failures land in the result's fail list.
            var res = OperManager.BatchOper(EPlatform.Huichuan, accountId, keywordIds, (auth, edits) =>
            {
                // The batch result is checked against the current chunk in edits, and a single-id
                // delete is the per-item fallback.
                return OperManager.Check(instance.Delete(auth, new KeywordDelete()
                {
                    KeywordIds = edits
                }), edits, _del => instance.Delete(auth, new KeywordDelete()
                {
                    KeywordIds = new long[] { _del }
                }));
            }, EMaterialType.Keyword, EOperationType.Delete);
            // The delete callback gets only the ids the platform deleted; with none it is not
            // raised, since an empty list would clear every local keyword.
            if (res.Datas?.Length > 0)
                Delete(Auth.GetAuth(EPlatform.Huichuan, accountId), res.Datas.Select(a => a.Id).ToArray());
            return res;
        }

        // 033 EasyCopyHelper adds one KeywordEdit at a time: the batch add of that one.
        public static ReturnArray<KeywordInfo> Add(long accountId, KeywordEdit data) => Add(accountId, new KeywordEdit[] { data });

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> Add(long accountId, KeywordEdit[] datas)
        {
            // Unlike Delete and EditPaused, there is no per-item fallback here: the batch result
            // of instance.Add is returned as is for each chunk.
            var res = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return instance.Add(auth, edits);
            }, EMaterialType.Keyword, EOperationType.Add);
            // Added keywords are announced through ListEvent, not EditEvent, and they carry the
            // platform-assigned KeywordId set in the instance Add.
            if (res.Datas != null && res.Datas.Length > 0)
                List(Auth.GetAuth(EPlatform.Huichuan, accountId), res.Datas);
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> Edit(long accountId, KeywordEdit[] datas)
        {
            // Same batching as Add, but the successful items go to EditEvent so existing local
            // records are updated rather than inserted.
            var res = OperManager.BatchOper(EPlatform.Huichuan, accountId, datas, (auth, edits) =>
            {
                return instance.Edit(auth, edits);
            }, EMaterialType.Keyword, EOperationType.Edit);
            if (res.Datas != null && res.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), res.Datas);
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // The match predicate counts a requested id as done when any returned KeywordInfo has
            // that KeywordId; unmatched ids are retried one at a time through UpdatePause.
            var res = OperManager.BatchOper(EPlatform.Huichuan, accountId, data.Ids, (auth, edits) =>
            {
                return OperManager.Check(instance.UpdatePause(auth, edits, data.Pause), edits, _edit => instance.UpdatePause(auth, new[] { _edit }, data.Pause),
                    (_idata, _rdata) => Array.Exists(_rdata, a => a.KeywordId == _idata), EMaterialType.Keyword);
            }, EMaterialType.Keyword, EOperationType.Edit);
            // The infos passed to EditEvent carry only KeywordId and Pause, so subscribers receive
            // just those two values for each changed keyword.
            if (res.Datas != null && res.Datas.Length > 0)
                Edit(Auth.GetAuth(EPlatform.Huichuan, accountId), res.Datas);
            foreach (var item in res.Fails)
            {
                // Only an exact match of the account-level message is replaced with the
                // keyword-level wording; any other failure text is left unchanged.
                if (item.Message == "当前账户有审核中的文件")
                    item.Message = "当前关键词有审核中的文件";
            }
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> Add(Auth auth, KeywordEdit[] datas)
        {
            // ResultArray takes the request delegate and a converter that turns the response into
            // the result array; the converter returns null when the response or its keywordTypes
            // is missing.
            return ResultArray(auth, () =>
            {
                var result = AddKeyword.Post(auth, Mapper.Keywords(datas));
                return result;
            }, data =>
            {
                if (data is null || data.keywordTypes is null)
                    return null;
                // Pairs each returned KeywordType with a KeywordEdit from datas; the info is built
                // from the edit and given the id the platform assigned, because a new edit has no
                // id yet.
                return OperManager.Select<KeywordType, KeywordEdit, KeywordInfo>(data.keywordTypes, datas, (ti1, ti2) =>
                {
                    var info = ti2.ToInfo();
                    info.KeywordId = ti1.keywordId;
                    return info;
                });
            });

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> Edit(Auth auth, KeywordEdit[] datas)
        {
            return ResultArray(auth, () =>
            {
                var result = UpdateKeyword.Post(auth, Mapper.Keywords(datas));
                return result;
            }, data =>
            {
                if (data is null || data.keywordTypes is null)
                    return null;
                // Here the info comes from the edit alone; nothing from the response item is
                // copied, so the result reflects what was sent, not what the platform stored.
                return OperManager.Select<KeywordType, KeywordEdit, KeywordInfo>(data.keywordTypes, datas, (ti1, ti2) =>
                {
                    var info = ti2.ToInfo();
                    return info;
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, KeywordDelete ddata)
        {
            return ResultArray(auth, () =>
            {
                // The response content is not inspected by the converter below, which builds a
                // DeleteReturnItem for every requested id.
                var result = DeleteKeyword.Post(auth, ddata.KeywordIds);
                return result;
            }, data =>
            {
                // For example, KeywordIds {5, 9} always yields items with Id 5 and Id 9; which of
                // them count as deleted is settled by ResultArray and OperManager.Check.
                return ddata.KeywordIds.Select(a => new DeleteReturnItem()
                {
                    Id = a
                }).ToArray();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReturnArray<KeywordInfo> List(Auth auth, long[] ids, EIdType idType = EIdType.Keyword)
        {
            // The Layout status is what callers get back when idType is neither Plan nor Keyword,
            // in which case no request is sent.
            ReturnArray<KeywordInfo> res = new ReturnArray<KeywordInfo> { Status = EStatus.Layout };
            if (idType == EIdType.Plan)
            {
                // With EIdType.Plan the ids are campaign ids, and the keywords of all returned
                // campaigns are flattened into one array.
                res = ResultArray(auth, () =>
                {
                    var result = GetKeywordByCampaignId.Post(auth, ids);
                    return result;
                }, data =>
                {
                    if (data is null || data.campaignKeywords is null)
                        return null;
                    var list = new List<KeywordInfo>();
                    foreach (var item in data.campaignKeywords)
                        list.AddRange(Mapper.Keywords(item.keywordTypes));
                    return list.ToArray();

                });
            }
            else if (idType == EIdType.Keyword)
            {
                // With EIdType.Keyword the ids are keyword ids and the response's keywordTypes map
                // straight to KeywordInfo.
                res = ResultArray(auth, () =>
                {
                    var result = GetKeywordByKeywordId.Post(auth, ids);
                    return result;
                }, data =>
                {
                    if (data is null || data.keywordTypes is null)
                        return null;
                    return Mapper.Keywords(data.keywordTypes);
                });
            }
            return res;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<KeywordInfo> UpdatePause(Auth auth, long[] datas, bool pause)
        {
            // The request carries only the ids; the pause flag is applied to the results in the
            // converter below.
            return ResultArray(auth, () =>
            {
                var result = ActivateKeyword.Post(auth, datas);
                return result;
            }, data =>
            {
                // An empty array is returned here instead of null, so the Check predicate in
                // EditPaused can search it without a null case.
                if (data is null || data.keywordTypes is null)
                    return new KeywordInfo[0];
                // Each returned keyword id is stamped with the requested pause value; the mapping
                // uses nothing else from the response item.
                return data.keywordTypes.Select((item, index) => new KeywordInfo
                {
                    KeywordId = item.keywordId,
                    Pause = pause
                }).ToArray();
            });
        }

        #endregion

        #region ListEvent/EditEvent/DeleteEvent/DeleteEditEvent

        /// <summary>
        /// 添加时回调事件
        /// </summary>
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public static event DataRoutedEventHandler<KeywordInfo> ListEvent;

        /// <summary>
        /// 编辑时回调事件
        /// </summary>
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public static event DataRoutedEventHandler<KeywordInfo> EditEvent;

        /// <summary>
        /// 删除时回调事件
        /// </summary>
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// 删除编辑时回调事件
        /// </summary>
        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public static event DataRoutedEventHandler<long> DeleteEditEvent;

        /// <summary>
        /// 添加时回调
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int List(Auth auth, params KeywordInfo[] datas)
        {
            // A null or empty list returns 0 without raising ListEvent; with several handlers the
            // multicast delegate yields the last handler's return value.
            if (datas is null || datas.Length == 0)
                return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 编辑时回调
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Edit(Auth auth, params KeywordInfo[] datas)
        {
            // Same guard as List: nothing is raised for an empty edit set, and 0 is returned when
            // there are no subscribers.
            if (datas is null || datas.Length == 0)
                return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 删除时回调
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(Auth auth, params long[] datas)
        {
            // Only null is rejected here, so an empty array would still reach DeleteEvent; the
            // static Delete wrapper avoids that by checking res.Datas first.
            if (datas is null)
                return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// 删除编辑时回调
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteEdit(Auth auth, params long[] datas)
        {
            // Same null-only guard as Delete; an empty array still invokes DeleteEditEvent, and 0
            // is returned when nothing is subscribed.
            if (datas is null)
                return 0;
            return DeleteEditEvent?.Invoke(auth, datas) ?? 0;
        }

        #endregion
    }
}
