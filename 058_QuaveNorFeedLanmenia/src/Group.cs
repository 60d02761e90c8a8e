/*
 * Runs ad group operations on the FeedHuichuan platform: the public static methods resolve an Auth
 * for the account and pass batches through OperManager.BatchOper to the internal Huichuan_ methods
 * of one shared instance. Those methods post to the ad group endpoints and map each response into
 * GroupInfo, GroupSimpleInfo or DeleteReturnItem arrays through ResultArray. Whenever an add,
 * edit, pause, delete or id list returns data, the results are passed on to the static ListEvent,
 * EditEvent or DeleteEvent through the Auth-taking overloads; SimpleList raises no event.
 */
using Prilarix.Common;
using QuaveNor.Ali.Feed;
using QuaveNor.Ali.Feed.AdGroup;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia
{
    public class Group : BasicApi
    {
        /// <summary>
        /// The static entry points reach the instance-level Huichuan_ methods through this one
        /// shared object.
        /// </summary>
        private static Group Instance = new Group();

        /// <summary>
        /// Handlers receive the auth and the affected items and return an int; with several
        /// subscribers, a multicast invoke yields only the last handler's value.
        /// </summary>
        public static event DataRoutedEventHandler<GroupInfo> ListEvent;
        public static event DataRoutedEventHandler<GroupInfo> EditEvent;
        public static event DataRoutedEventHandler<long> DeleteEvent;

        /// <summary>
        /// Returns 0 without raising ListEvent when the array is null or empty, and 0 when nobody
        /// subscribes, because the null-conditional invoke then yields null.
        /// </summary>
        public static int List(Auth auth, params GroupInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            var res = ListEvent?.Invoke(auth, datas);
            return res ?? 0;
        }
        public static int Edit(Auth auth, params GroupInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;
            var res = EditEvent?.Invoke(auth, datas);
            return res ?? 0;
        }
        /// <summary>
        /// Only null is filtered here, so an empty id array still reaches DeleteEvent handlers,
        /// unlike List and Edit.
        /// </summary>
        public static int Delete(Auth auth, params long[] datas)
        {
            if (datas == null)
            {
                return 0;
            }
            var res = DeleteEvent?.Invoke(auth, datas);
            return res ?? 0;
        }
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] groupIds)
        {
            var res = OperManager.BatchOper(EPlatform.FeedHuichuan, accountId, groupIds, (auth, edits) =>
              {
                  // The whole batch is sent first; the passed retry call removes a single group at
                  // a time with the same auth, using each id from the batch.
                  return OperManager.Check(Instance.Huichuan_Group_Delete(auth, new GroupDelete()
                  {
                      GroupIds = edits,
                  }), edits, (_del) => Instance.Huichuan_Group_Delete(auth, new GroupDelete() { GroupIds = new long[] { _del } }));
              }, EMaterialType.Group, EOperationType.Del);

            // Listeners hear only of the ids that the batch result reports as deleted.
            if (res.Datas?.Length > 0)
            {
                Delete(Auth.GetAuth(EPlatform.FeedHuichuan, accountId), res.Datas.Select(i => (long)i.Id).ToArray());
            }
            return res;
        }
        /// <summary>
        /// The last lambda writes into each edit's Index the index that BatchOper supplies for it;
        /// successfully added groups are announced through ListEvent rather than EditEvent.
        /// </summary>
        public static ReturnArray<GroupInfo> Add(long accountId, GroupEdit[] datas)
        {
            var res = OperManager.BatchOper(EPlatform.FeedHuichuan, accountId, datas, (auth, edits) =>
            {
                return Instance.Huichuan_Group_Add(auth, edits);
            }, EMaterialType.Group, EOperationType.Add, (idx, t) => t.Index = idx);

            if (res.Datas?.Length > 0)
            {
                List(Auth.GetAuth(EPlatform.FeedHuichuan, accountId), res.Datas);
            }
            return res;
        }
        /// <summary>
        /// Same flow as Add, but the platform update call is used and the results go to EditEvent.
        /// </summary>
        public static ReturnArray<GroupInfo> Edit(long accountId, GroupEdit[] datas)
        {
            var res = OperManager.BatchOper(EPlatform.FeedHuichuan, accountId, datas, (auth, edits) =>
            {
                return Instance.Huichuan_Group_Edit(auth, edits);
            }, EMaterialType.Group, EOperationType.Edit, (idx, t) => t.Index = idx);
            if (res.Datas?.Length > 0)
            {
                Edit(Auth.GetAuth(EPlatform.FeedHuichuan, accountId), res.Datas);
            }

            return res;
        }
        public static ReturnArray<GroupInfo> EditPaused(long accountId, HcPauseEdit data)
        {
            // data must be non-null because data.Ids and data.Pause are read directly; the matcher
            // passed to Check counts an id as done only when some returned GroupInfo carries that
            // GroupId, and the fallback resends one id at a time with the same pause flag.
            var res = OperManager.BatchOper(EPlatform.FeedHuichuan, accountId, data.Ids, (auth, edits) =>
            {
                return OperManager.Check(Group.Instance.Huichuan_Group_EditPaused(auth, edits, data.Pause), edits, (_edit) => Group.Instance.Huichuan_Group_EditPaused(auth, new[] { _edit }, data.Pause), (_data, _rdata)
                    => Array.Exists(_rdata, i => i.GroupId == _data)
                    , EMaterialType.Group
                    );
            }, EMaterialType.Group, EOperationType.Edit);
            // EditEvent here receives partial GroupInfo objects holding only GroupId and Pause, as
            // built in Huichuan_Group_EditPaused.
            if (res.Datas?.Length > 0)
            {
                Edit(Auth.GetAuth(EPlatform.FeedHuichuan, accountId), res.Datas);
            }

            return res;
        }

        public static ReturnArray<GroupSimpleInfo> SimpleList(long accountId, GroupList data)
        {
            return Instance.Huichuan_Group_SimpleList(Auth.GetAuth(EPlatform.FeedHuichuan, accountId), data);
        }
        /// <summary>
        /// A null or empty ids array lists every group of the account, because Huichuan_Group_List
        /// then calls GetAllAdGroup.
        /// </summary>
        public static ReturnArray<GroupInfo> List(long accountId, params long[] ids)
        {
            var auth = Auth.GetAuth(EPlatform.FeedHuichuan, accountId);
            var res = Instance.Huichuan_Group_List(auth, new GroupList() { Ids = ids });
            if (res.Datas?.Length > 0)
            {
                List(auth, res.Datas);
            }
            return res;
        }
        internal ReturnArray<GroupInfo> Huichuan_Group_Add(Auth auth, GroupEdit[] datas)
        {
            return ResultArray(auth, () => (Return<AddAdGroup.Data>)AddAdGroup.Post(auth, GroupConverter.Instance.ToAdGroupEdits(datas)), (data) =>
            {
                if (data == null || data.adGroupIds == null)
                    return null;
                // OperManager.Select pairs each returned platform id with a submitted edit; each
                // info is built from its edit, takes the new id and is marked not paused.
                return OperManager.Select(data.adGroupIds, datas, (i, _e) =>
                {
                    var info = _e.ToInfo();
                    info.GroupId = i;
                    info.Pause = false;
                    return info;
                });
            });
        }
        internal ReturnArray<GroupInfo> Huichuan_Group_Edit(Auth auth, GroupEdit[] datas)
        {
            return ResultArray(auth, () => (Return<UpdateAdGroup.Data>)UpdateAdGroup.Post(auth, GroupConverter.Instance.ToAdGroupEdits(datas)), (data) =>
            {
                if (data == null || data.adGroupIds == null)
                    return null;
                // Edited groups are also reported with Pause false, whatever the edit contained.
                return OperManager.Select(data.adGroupIds, datas, (i, _e) =>
                {
                    var info = _e.ToInfo();
                    info.GroupId = i;
                    info.Pause = false;
                    return info;
                });
            });
        }
        internal ReturnArray<DeleteReturnItem> Huichuan_Group_Delete(Auth auth, GroupDelete ddata)
        {
            return ResultArray(auth, () => (Return<DeleteAdGroup.Data>)DeleteAdGroup.Post(auth, ddata.GroupIds), (data) =>
            {
                // Each id the platform returns becomes a DeleteReturnItem, paired by
                // OperManager.Select with the requested ids.
                return OperManager.Select(data.adGroupIds, ddata.GroupIds, (i, _del) => new DeleteReturnItem() { Id = i });
            });
        }
        internal ReturnArray<GroupInfo> Huichuan_Group_List(Auth auth, GroupList datas)
        {
            return ResultArray(auth, () =>
            {
                // With no ids the whole account is fetched; otherwise only the listed groups are
                // requested.
                if (datas.Ids == null || datas.Ids.Length == 0)
                    return (Return<AdGroupData>)GetAllAdGroup.Post(auth);
                else
                    return (Return<AdGroupData>)GetAdGroupByAdGroupId.Post(auth, datas.Ids);
            }, (data) =>
            {
                if (data == null || data.adGroupTypes == null)
                    return null;
                // The account id from the auth is passed into conversion alongside the returned
                // groups.
                return GroupConverter.Instance.ToGroupInfos(auth.AccountId, data.adGroupTypes);
            });
        }
        internal ReturnArray<GroupSimpleInfo> Huichuan_Group_SimpleList(Auth auth, GroupList data)
        {
            var res = Huichuan_Group_List(auth, data);
            var resSimple = new List<GroupSimpleInfo>();
            if (res.Datas != null)
            {
                foreach (var i in res.Datas)
                {
                    // GroupId.Value throws InvalidOperationException if a listed group has no id;
                    // Status is set to GroupActive for every item, independent of Pause.
                    resSimple.Add(new GroupSimpleInfo()
                    {
                        GroupId = i.GroupId.Value,
                        GroupName = i.GroupName,
                        Pause = i.Pause,
                        Status = StatusText.GroupActive,
                    });
                }
            }
            // Code, Fails, Message and Status are copied from the full list, so the caller sees
            // the same outcome; Datas is an empty array, not null, when nothing came back.
            return new ReturnArray<GroupSimpleInfo>()
            {
                Datas = resSimple.ToArray(),
                Code = res.Code,
                Fails = res.Fails,
                Message = res.Message,
                Status = res.Status,
            };
        }
        internal ReturnArray<GroupInfo> Huichuan_Group_EditPaused(Auth auth, long[] datas, bool pause)
        {
            return ResultArray(auth, () => (Return<UpdatePaused.Data>)UpdatePaused.Post(auth, datas, pause), (data) =>
            {
                if (data == null || data.adGroupIds == null)
                {
                    // A missing response yields an empty array here, where the add and edit
                    // mappers return null.
                    return new GroupInfo[0];
                }
                // Each confirmed id gets a GroupInfo with only GroupId and the requested pause
                // flag; for example, pausing ids 5 and 7 with both confirmed gives two items with
                // Pause true and every other field left at its default.
                return data.adGroupIds.Select(i => new GroupInfo()
                {
                    GroupId = i,
                    Pause = pause,
                }).ToArray();
            });
        }
    }
}
