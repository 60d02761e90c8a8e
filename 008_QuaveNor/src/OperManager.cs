/*
 * Holds per-platform batch size limits and the shared loops that page, chunk and batch calls to
 * platform delegates. The static QuantityLimits table is keyed by platform, then material type,
 * then operation type, and feeds GetQuantityLimit. The BatchOper overloads that take a platform
 * use that limit to cut their input into chunks. They send each chunk with an Auth for the
 * platform and account, then map each chunk's Fail positions back to indexes in the whole input.
 * The GetByPage and GetByLimit overloads keep asking a delegate for more pages or id chunks until
 * a result is short, empty or failed, and either merge the results into one ReturnArray or yield
 * the items lazily. BinaryOper, the Check overloads, CheckIgnore and Popup re-run or filter work
 * by result code or by a filter, and Questions objects carry the mapping from chunk position to
 * input position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor.Kuaishou;
using QuaveNor.Toutiao;

namespace QuaveNor;

/// <summary>
/// 操作管理
/// </summary>
public class OperManager
{
    /// <summary>
    /// 平台物料操作数量限制
    /// </summary>
    internal static Dictionary<EPlatform, Dictionary<EMaterialType, Dictionary<EOperationType, int>>> QuantityLimits = new()
    {
        [EPlatform.Baidu] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 80,
                [EOperationType.Update] = 80,
                [EOperationType.Delete] = 10,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 3000,
                [EOperationType.Update] = 3000,
                [EOperationType.Delete] = 8000,
            },
            [EMaterialType.Keyword] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 4000,
                [EOperationType.Update] = 4000,
                [EOperationType.Delete] = 8000,
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 2000,
                [EOperationType.Update] = 2000,
                [EOperationType.Delete] = 8000,
            },
        },
        [EPlatform.BaiduFeed] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 80,
                [EOperationType.Update] = 80,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 80,
                [EOperationType.Update] = 80,
            },
            [EMaterialType.Keyword] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 400,
                [EOperationType.Update] = 400,
                [EOperationType.Delete] = 1000,

            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 200,
                [EOperationType.Update] = 200,
                [EOperationType.Delete] = 1000,
            },
        },
        [EPlatform.Fx] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 80,
                [EOperationType.Update] = 80,
                [EOperationType.Delete] = 10,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 800,
                [EOperationType.Update] = 800,
                [EOperationType.Delete] = 10,
            },
            [EMaterialType.Keyword] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 2000,
                [EOperationType.Update] = 2000,
                [EOperationType.Delete] = 5000,
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1000,
                [EOperationType.Update] = 1000,
                [EOperationType.Delete] = 1000,
            },
        },
        [EPlatform.Feihuo] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 80,
                [EOperationType.Update] = 80,
                [EOperationType.Delete] = 10,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 800,
                [EOperationType.Update] = 800,
                [EOperationType.Delete] = 10,
            },
            [EMaterialType.Keyword] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 2000,
                [EOperationType.Update] = 2000,
                [EOperationType.Delete] = 5000,
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1000,
                [EOperationType.Update] = 1000,
                [EOperationType.Delete] = 1000,
            },
        },
        [EPlatform.Kuaishou] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Account] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,
                [EOperationType.Update] = 1,
                [EOperationType.Delete] = 1,
            },
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 200,
                [EOperationType.Update] = 200,
                [EOperationType.Delete] = 200,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 200,
                [EOperationType.Update] = 200,
                [EOperationType.Delete] = 200,
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 200,
                [EOperationType.Update] = 200,
                [EOperationType.Delete] = 200,
            },
            [EMaterialType.Video] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 6,
                [EOperationType.Update] = 6,
                [EOperationType.Delete] = 6,
            },
            [EMaterialType.Image] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 50,
                [EOperationType.Update] = 50,
                [EOperationType.Delete] = 50,
            },
            [EMaterialType.AudiencePackage] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,
                [EOperationType.Update] = 1,
                [EOperationType.Delete] = 200,
                [EOperationType.Push] = 200
            },
            [EMaterialType.Logo] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 5,
                [EOperationType.Update] = 5,
                [EOperationType.Delete] = 5,
            },
        },
        [EPlatform.Toutiao] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Account] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 100,
                [EOperationType.Update] = 1,
                [EOperationType.Delete] = 1,
            },
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,//单个投放计划
                [EOperationType.Update] = 1,//单个投放计划
                [EOperationType.UpdateOther] = 100,//批量更新状态/预算
                [EOperationType.Delete] = 1,//单个投放计划
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,//单个投放计划
                [EOperationType.Update] = 1,//单个投放计划
                [EOperationType.UpdateOther] = 100,//批量更新状态/预算
                [EOperationType.Delete] = 1,//单个投放计划
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,//单个创意
                [EOperationType.Update] = 1,//单个创意&批量更新创意程序化创意
                [EOperationType.UpdateOther] = 100,//批量更新状态
                [EOperationType.Delete] = 1,//单个创意
            },
            [EMaterialType.Video] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 6,
                [EOperationType.Update] = 6,
                [EOperationType.Delete] = 6,
            },
            [EMaterialType.Image] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 50,
                [EOperationType.Update] = 50,
                [EOperationType.Delete] = 50,
            },
            [EMaterialType.AudiencePackage] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,
                [EOperationType.Update] = 1,
                [EOperationType.Delete] = 200,
                [EOperationType.Push] = 200
            },
            [EMaterialType.Logo] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 5,
                [EOperationType.Update] = 5,
                [EOperationType.Delete] = 5,
            },    
        },
        [EPlatform.Huichuan] = new Dictionary<EMaterialType, Dictionary<EOperationType, int>>()
        {
            [EMaterialType.Account] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 1,
                [EOperationType.Update] = 1,
                [EOperationType.Delete] = 1,
            },
            [EMaterialType.Plan] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 100,
                [EOperationType.Update] = 100,
                [EOperationType.UpdateOther] = 100,
                [EOperationType.Delete] = 100,
            },
            [EMaterialType.Group] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 100,
                [EOperationType.Update] = 100,
                [EOperationType.UpdateOther] = 100,
                [EOperationType.Delete] = 100,
            },
            [EMaterialType.Idea] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 100,
                [EOperationType.Update] = 100,
                [EOperationType.UpdateOther] = 100,
                [EOperationType.Delete] = 100,
            },
            [EMaterialType.Image] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 5,
                [EOperationType.Update] = 100,
                [EOperationType.UpdateOther] = 100,
                [EOperationType.Delete] = 100,
            },
            [EMaterialType.TargetPackage] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 100,
                [EOperationType.Update] = 100,
                [EOperationType.UpdateOther] = 100,
                [EOperationType.Delete] = 100,
            },
            [EMaterialType.WtpPackage] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 200,
                [EOperationType.Update] = 200,
                [EOperationType.UpdateOther] = 200,
                [EOperationType.Delete] = 200,
            },
            [EMaterialType.AdConvert] = new Dictionary<EOperationType, int>()
            {
                [EOperationType.Add] = 5,
                [EOperationType.Update] = 5,
                [EOperationType.UpdateOther] = 5,
                [EOperationType.Delete] = 5,
            },
        },
    };

    /// <summary>
    /// 写入权限判断
    /// </summary>
    public static Func<EPlatform?, long?, long?, bool> CanWrite { get; set; }

    /// <summary>
    /// Get平台物料操作数量限制
    /// </summary>
    /// <param name="plat"></param>
    /// <param name="dataType"></param>
    /// <param name="oType"></param>
    /// <returns></returns>
    // The form 065 PlanControl calls with a selection's platform number: hands on to the form below.
    public static int GetQuantityLimit(int plat, EMaterialType dataType, EOperationType oType) => GetQuantityLimit((EPlatform)plat, dataType, oType);
    // 028/030 UploadManager ask with the platform of Prilarix.Common (the same numbers).
    public static int GetQuantityLimit(Prilarix.Common.EPlatform plat, EMaterialType dataType, EOperationType oType) => GetQuantityLimit((int)plat, dataType, oType);

    /// <summary>
    /// Looks up the batch size for one platform, material type and operation, with fixed fallbacks.
    /// For example, Baidu/Plan/Delete gives 10. BaiduFeed/Plan/Delete has no Delete entry, so it
    /// falls through to the default of 1. The result sets the chunk size in the BatchOper
    /// overloads, so a missing entry makes them send one item per call.
    /// </summary>
    public static int GetQuantityLimit(EPlatform plat, EMaterialType dataType, EOperationType oType)
    {
        // Huichuan returns 100 for any material and operation, so this method never reads its
        // table entries, such as Image Add = 5 or WtpPackage = 200.
        if (plat == EPlatform.Huichuan)
        {
            //神马需求来的，后续不变
            return 100;
        }

        // Each of the three lookups uses TryGetValue, so an unknown platform, material type or
        // operation falls through to the default instead of throwing.
        if (QuantityLimits.TryGetValue(plat, out var item))
        {
            if (item.TryGetValue(dataType, out var dataTypeItem))
            {
                if (dataTypeItem.TryGetValue(oType, out var ot))
                {
                    return ot;
                }
            }
        }

        //默认给1
        return 1;
    }

    /// <summary>
    /// getInfo则不循环
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="getInfo"></param>
    /// <param name="progress"></param>
    /// <param name="complate"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static IEnumerable<T> GetByPage<T>(Func<int, T[]> getInfo, Progress progress, Action<bool> complate, int pageSize = 100)
    {
        // Page numbers start at 1, and getInfo receives only the page number; pageSize is used
        // solely to recognise the last page.
        int p = 1;
        // nowproIdx counts the non-null items yielded so far and is the value progress is set to.
        var nowproIdx = 0;

        // This body is an iterator, so getInfo is not called until the caller enumerates, and each
        // page is fetched only after the previous one has been consumed.
        while (true)
        {
            var datas = getInfo?.Invoke(p);
            // A null getInfo makes datas null here and ends enumeration at once; an empty page
            // also ends it.
            if (datas == null || datas.Length == 0)
            {
                break;
            }

            foreach (var data in datas)
            {
                if (data == null)
                {
                    // Null entries are skipped without being yielded, and progress is set again to
                    // the unchanged count.
                    progress?.SetValue(nowproIdx);
                    continue;
                }

                // The counter is incremented before the item is handed out, so progress already
                // counts the item when the caller receives it.
                progress?.SetValue(++nowproIdx);

                yield return data;
            }

            // A page shorter than pageSize is taken as the last one. Example with pageSize 100:
            // pages of 100, 100 and 37 items take three calls. If the last page is full, one more
            // call returns empty and ends the loop at the empty check above.
            if (datas.Length < pageSize)
            {
                break;
            }

            p++;
        }

        // complate runs only when enumeration reaches this point, with true on both the empty-page
        // and short-page exits. A caller that stops enumerating early never triggers it.
        complate?.Invoke(true);
    }

    /// <summary>
    /// Page分页接口统一
    /// </summary>
    /// <param name="getInfo"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static ReturnArray<T> GetByPage<T>(Func<int, int, ReturnArray<T>> getInfo, int pageSize = 100) where T : class, new()
    {
        // Pages are requested from 1 with the fixed pageSize, and each page's result is merged
        // into remsg through ReturnArray.Add.
        int page = 1;

        ReturnArray<T> remsg = new ReturnArray<T>();
        while (true)
        {
            ReturnArray<T> item = null;
            try
            {
                item = getInfo?.Invoke(page, pageSize);
            }
            catch (Exception ex)
            {

                // An exception from getInfo is logged and ends the loop. Pages already merged are
                // kept, and nothing is added for the failing page.
                SettingBase.Logger.Error(SettingBase.Language.GatherException, ex);
                break;
            }

            // The result is merged before it is checked, so a failed page still goes into remsg
            // and its status and fails reach the caller.
            remsg.Add(item);

            //有异常就停止拉取
            if (item == null || item.Status != EStatus.Success || item.Datas == null || item.Datas.Length < 0 || item.Datas.Length < pageSize)
            {
                // Paging stops on a null result, a non-success status, missing Datas or a short
                // page. Example with pageSize 100: 100, 100 and then 40 rows take three calls and
                // give one merged result.
                break;
            }

            page++;
        }

        return remsg;
    }

    /// <summary>
    /// Limit分页统一
    /// </summary>
    /// <param name="getInfo"></param>
    /// <param name="limit"></param>
    /// <returns></returns>
    public static ReturnArray<T> GetByLimit<T>(Func<int, int, ReturnArray<T>> getInfo, int limit = 100) where T : class, new()
    {
        // miss starts at 0 and grows by one per call, and getInfo receives it together with limit.
        // Any conversion to an offset is up to the delegate; with the default limit the calls are
        // (0, 100), (1, 100) and so on.
        int miss = 0;

        ReturnArray<T> remsg = new ReturnArray<T>();
        while (true)
        {
            ReturnArray<T> item = null;
            try
            {
                item = getInfo?.Invoke(miss, limit);
            }
            catch (Exception ex)
            {

                // As in the page form, an exception is logged and stops further calls, and what
                // was merged so far is kept.
                SettingBase.Logger.Error(SettingBase.Language.GatherException, ex);
                break;
            }

            remsg.Add(item);

            //有异常就停止拉取
            if (item == null || item.Status != EStatus.Success || item.Datas == null || item.Datas.Length < 0 || item.Datas.Length < limit)
            {
                // The loop stops under the same rules as the page form, with a result shorter than
                // limit marking the end.
                break;
            }

            miss++;
        }

        return remsg;
    }

    /// <summary>
    /// Limit分页统一
    /// </summary>
    /// <param name="getInfo"></param>
    /// <param name="ids"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static ReturnArray<T> GetByLimit<T>(Func<long[], ReturnArray<T>> getInfo, long[] ids, int pageSize = 100) where T : class, new()
    {
        // When there is nothing to send, the method returns a fresh result marked Success, not a
        // failure.
        if (getInfo == null || ids == null || ids.Length == 0)
        {
            return new ReturnArray<T>() { Status = EStatus.Success };
        }

        List<long> datas = new List<long>();
        ReturnArray<T> remsg = new ReturnArray<T>();
        foreach (var item in ids)
        {
            datas.Add(item);

            // ids are grouped in input order into chunks of pageSize. Example: 250 ids with
            // pageSize 100 give calls with 100 and 100 ids here, and 50 more from the tail block
            // below.
            if (datas.Count >= pageSize)
            {
                ReturnArray<T> item2 = null;
                try
                {
                    // ToArray gives the delegate its own copy, because datas is cleared and
                    // refilled for the next chunk.
                    item2 = getInfo?.Invoke(datas.ToArray());
                }
                catch (Exception ex)
                {

                    SettingBase.Logger.Error(SettingBase.Language.GatherException, ex);
                    // After an exception, the current chunk is cleared so the tail call below
                    // does not send it again.
                    datas.Clear();
                    break;
                }

                remsg.Add(item2);
                // Clearing before the status check matters. On a break below, datas is empty, so
                // the tail block sends nothing and the ids after the failing chunk are never
                // requested.
                datas.Clear();

                //有异常就停止拉取
                if (item2 == null || item2.Status != EStatus.Success || item2.Datas == null || item2.Datas.Length < 0)
                {
                    // A failed chunk stops the loop. Its result is already merged, so the caller
                    // sees the failure.
                    break;
                }
            }
        }

        // The leftover ids, fewer than pageSize, are sent once. An exception is logged, and the
        // null result is still passed to Add.
        if (datas.Count > 0)
        {
            ReturnArray<T> item2 = null;
            try
            {
                item2 = getInfo?.Invoke(datas.ToArray());
            }
            catch (Exception ex)
            {
                SettingBase.Logger.Error(SettingBase.Language.GatherException, ex);
            }

            remsg.Add(item2);
        }

        return remsg;
    }

    /// <summary>
    /// getInfo则不循环,big long类型用
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="getInfo"></param>
    /// <param name="ids"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static IEnumerable<T> GetByPage<T>(Func<long[], T[]> getInfo, long[] ids, int pageSize = 100)
    {
        // This is a lazy iterator: getInfo runs only while the caller enumerates, one chunk of ids
        // at a time, and the returned items are yielded in order.
        if (getInfo == null || ids == null || ids.Length == 0)
        {
            yield break;
        }

        List<long> datas = new List<long>();
        foreach (var item in ids)
        {
            datas.Add(item);

            // If a full chunk returns nothing, the loop moves on to the next chunk. The unsent
            // ids left at the end are fetched by the tail block below.
            if (datas.Count >= pageSize)
            {
                // A copy of the chunk is sent because the list is cleared right after for reuse.
                var rdatas = getInfo?.Invoke(datas.ToArray());
                datas.Clear();
                if (rdatas == null || rdatas.Length == 0)
                {
                    continue;
                }

                foreach (var rdata in rdatas)
                {
                    yield return rdata;
                }
            }
        }

        if (datas.Count > 0)
        {
            // The leftover chunk is sent once, and a null or empty answer just ends the sequence.
            var rdatas = getInfo?.Invoke(datas.ToArray());
            if (rdatas == null || rdatas.Length == 0)
            {
                yield break;
            }

            foreach (var rdata in rdatas)
            {
                yield return rdata;
            }

        }
    }

    /// <summary>
    /// getInfo则不循环
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="getInfo"></param>
    /// <param name="progress"></param>
    /// <param name="pageSize"></param>
    /// <returns></returns>
    public static IEnumerable<T> GetByPage<T>(Func<int, int, T[]> getInfo, Progress progress, int pageSize = 100)
    {
        // This is the same loop as the single-argument page form, but getInfo also receives
        // pageSize and there is no completion callback.
        int p = 1;
        var nowproIdx = 0;

        while (true)
        {
            var datas = getInfo?.Invoke(p, pageSize);
            if (datas == null || datas.Length == 0)
            {
                break;
            }

            foreach (var data in datas)
            {
                if (data == null)
                {
                    progress?.SetValue(nowproIdx);
                    continue;
                }

                progress?.SetValue(++nowproIdx);

                yield return data;
            }

            // A short page ends enumeration without a further call; a full page leads to page p +
            // 1.
            if (datas.Length < pageSize)
            {
                break;
            }

            p++;
        }
    }

    /// <summary>
    /// The form of the 008 Kuaishou report steps: fetches the one page that progress.ObjTag names
    /// (the first when unset, or the page member of the tag the write step sets), leaves its rows
    /// in progress.Data and its number in ObjTag, and sets progress.End on a short page.
    /// </summary>
    public static IEnumerable<T> GetByPage<T>(Func<int, int, List<T>> getInfo, Progress progress, int pageSize = 100)
    {
        // progress is used without a null check, so callers of this form must pass one.
        var tag = progress.ObjTag;
        // If the tag has a property named page, its value is used; otherwise the tag itself is
        // used. The result goes through ToInt with 1 as its argument. A tag holding the int 3, or
        // an object whose page property is 3, fetches page 3.
        var page = tag == null ? 1 : (tag.GetType().GetProperty("page")?.GetValue(tag) ?? tag).ToInt(1);
        // This method has no yield, unlike the other forms, so getInfo runs once at call time. A
        // null getInfo or a null answer becomes an empty list.
        var datas = getInfo?.Invoke(page, pageSize) ?? new List<T>();
        progress.Data = datas;
        // ObjTag is replaced by the plain page number. A following call, with no other write in
        // between, reads this same page again.
        progress.ObjTag = page;
        // End depends on this page alone: with pageSize 100, 100 rows leave End false and 99 rows
        // set it true.
        progress.End = datas.Count < pageSize;
        // progress is set to this page's row count, not to a running total.
        progress.SetValue(datas.Count);
        return datas;
    }

    /// <summary>
    /// 客户端 平台通用方法
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="datas"></param>
    /// <param name="excFunc"></param>
    /// <returns></returns>
    public static ReturnArray<TR> BatchOper<TI, TR>(Box<TI>[] datas, Func<Auth, TI[], ReturnArray<TR>> excFunc) where TI : class, new() where TR : class, new()
    {
        // Inputs are grouped by their Top box, using that type's equality as the dictionary key.
        // Each input's index in datas is stored with it so that fails can be mapped back.
        Dictionary<Box, Questions<TI>> its = new();
        for (int i = 0; i < datas.Length; i++)
        {
            if (!its.TryGetValue(datas[i].Top, out var list))
            {
                its[datas[i].Top] = list = new();
            }

            list.Add(i, datas[i]);
        }

        List<TR> trs = new List<TR>();
        List<Fail> fails = new List<Fail>();
        string message = string.Empty;
        long code = 0;
        //做拼接调取
        foreach (var item in its)
        {
            // There is one call per group, with no chunking by quantity limit. The Auth comes from
            // the group key's Plat and AccountId.
            var rdatas = excFunc?.Invoke(Auth.GetAuth((EPlatform)item.Key.Plat, item.Key.AccountId), item.Value.ToArray());
            // Message and Code are overwritten for each group, so the result carries those of the
            // last group called.
            message = rdatas.Message;
            code = rdatas.Code;
            if (rdatas != null && rdatas.Datas != null)
            {
                trs.AddRange(rdatas.Datas);
            }

            //修正位置
            for (int i = 0; i < (rdatas.Fails?.Length ?? 0); i++)
            {
                // GetPosition turns the fail's position within the group into its index in datas,
                // and a fail that maps to -1 is dropped. Example: group A holds inputs 0 and 2 and
                // group B holds input 1, so a fail at position 1 of A becomes 2.
                var tindex = item.Value.GetPosition(rdatas.Fails[i].Postion);
                if (tindex != -1)
                {
                    rdatas.Fails[i].Postion = tindex;
                    fails.Add(rdatas.Fails[i]);
                }
            }
        }


        // The status compares the fail count with the input count: all failed gives Fail, some
        // failed gives PartFail, none gives Success. With empty datas, 0 equals 0, so the status
        // is Fail.
        return new ReturnArray<TR>()
        {
            Status = fails.Count == datas.Length ? EStatus.Fail : fails.Count > 0 ? EStatus.PartFail : EStatus.Success,
            Fails = fails.ToArray(),
            Datas = trs.ToArray(),
            Code = code,
            Message = message,
        };
    }

    /// <summary>
    /// 上各平台使用，数量区分
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="plat"></param>
    /// <param name="accountId"></param>
    /// <param name="datas"></param>
    /// <param name="excFunc"></param>
    /// <param name="mType"></param>
    /// <param name="oType"></param>
    /// <param name="writeLog"></param>
    /// <param name="setFunc"></param>
    /// <returns></returns>
    public static ReturnArray<TR> BatchOper<TI, TR>(EPlatform plat, long accountId, TI[] datas, Func<Auth, TI[], ReturnArray<TR>> excFunc, EMaterialType mType, EOperationType oType, Action<Auth, Fail, TI[]> writeLog, Action<int, TI> setFunc = null) where TR : class, new()
    {
        // The limit decides the chunk size: with 250 items and a limit of 100, excFunc runs three
        // times, on 100, 100 and 50 items.
        int countLimit = GetQuantityLimit(plat, mType, oType);

        //分批触发
        Questions<TI> its = new();
        List<TR> trs = new List<TR>();
        List<Fail> fails = new List<Fail>();

        // allIdx numbers items across the whole input, so the index stored with each chunk item is
        // its position in datas.
        int allIdx = 0;
        string message = string.Empty;
        long code = 0;
        foreach (var item in datas)
        {
            // setFunc gets the 0-based position the item is about to take in the current chunk,
            // before it is added. With a limit of 100, the 101st item gets 0 again.
            setFunc?.Invoke(its.Count, item);

            its.Add(allIdx++, item);
            if (its.Count >= countLimit)
            {
                // A fresh Auth is looked up for each chunk. ExecuteWithLog turns an exception into
                // an all-fail result and logs each fail.
                var rdatas = ExecuteWithLog(Auth.GetAuth(plat, accountId), its.ToArray(), mType, oType, excFunc, writeLog);
                message = rdatas.Message;
                code = rdatas.Code;
                if (rdatas != null && rdatas.Datas != null)
                {
                    trs.AddRange(rdatas.Datas);
                }

                //修正位置
                for (int i = 0; i < (rdatas.Fails?.Length ?? 0); i++)
                {
                    // Fails come back with chunk positions, which GetPosition maps to input
                    // indexes; position 3 in the second chunk of 100 becomes 103. Fails that map
                    // to -1 are not kept.
                    var tindex = its.GetPosition(rdatas.Fails[i].Postion);
                    if (tindex != -1)
                    {
                        rdatas.Fails[i].Postion = tindex;
                        fails.Add(rdatas.Fails[i]);
                    }
                }

                // Reset empties the chunk so the next items start at position 0, while allIdx
                // keeps counting.
                its.Reset();
            }
        }

        // The leftover items, fewer than the limit, go out in one last call that is handled the
        // same way.
        if (its.Count > 0)
        {
            var rdatas = ExecuteWithLog(Auth.GetAuth(plat, accountId), its.ToArray(), mType, oType, excFunc, writeLog);
            message = rdatas.Message;
            code = rdatas.Code;
            if (rdatas != null && rdatas.Datas != null)
            {
                trs.AddRange(rdatas.Datas);
            }

            //修正位置
            for (int i = 0; i < (rdatas.Fails?.Length ?? 0); i++)
            {
                var tindex = its.GetPosition(rdatas.Fails[i].Postion);
                if (tindex != -1)
                {
                    rdatas.Fails[i].Postion = tindex;
                    fails.Add(rdatas.Fails[i]);
                }
            }
        }

        return new ReturnArray<TR>()
        {
            Status = fails.Count == datas.Length ? EStatus.Fail : fails.Count > 0 ? EStatus.PartFail : EStatus.Success,
            Fails = fails.ToArray(),
            Datas = trs.ToArray(),
            Code = code,
            Message = message,
        };
    }

    /// <summary>
    /// 异常处理
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="auth"></param>
    /// <param name="datas"></param>
    /// <param name="mType"></param>
    /// <param name="oType"></param>
    /// <param name="excFunc"></param>
    /// <param name="writeLog"></param>
    /// <returns></returns>
    private static ReturnArray<TR> ExecuteWithLog<TI, TR>(Auth auth, TI[] datas, EMaterialType mType, EOperationType oType, Func<Auth, TI[], ReturnArray<TR>> excFunc, Action<Auth, Fail, TI[]> writeLog) where TR : class, new()
    {
        // Returns excFunc's result. On an exception it returns a Fail-status result with code -4
        // and one Fail per chunk item, so callers handle a thrown call like a rejected batch.
        var rdatas = new ReturnArray<TR>();
        try
        {
            rdatas = excFunc?.Invoke(auth, datas);
        }
        catch (Exception ex)
        {
            SettingBase.Logger.Error(SettingBase.Language.ExecuteException + oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail, ex);

            rdatas = new ReturnArray<TR>()
            {
                Code = -4,
                Fails = datas.Select((idx, ti) => new Fail()
                {
                    Code = -4,
                    Postion = idx,
                    Message = oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail
                }).ToArray(),
                Status = EStatus.Fail,
                Message = oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail
            };
        }

        // writeLog is called once per Fail with the Auth, the fail and the whole chunk, whether
        // the fails came from the delegate or from the exception path.
        if (writeLog != null && rdatas != null && rdatas.Fails != null)
        {
            foreach (var item in rdatas.Fails)
            {
                writeLog(auth, item, datas);
            }
        }

        return rdatas;
    }


    /// <summary>
    /// 客服端 平台通用方法
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="datas"></param>
    /// <param name="setFunc"></param>
    /// <param name="excFunc"></param>
    /// <returns></returns>
    public static ReturnArray<TR> BatchOper<TI, TR>(EPlatform plat, long accountId, TI[] datas, Func<Auth, TI[], ReturnArray<TR>> excFunc, EMaterialType mType, EOperationType oType, Action<int, TI> setFunc = null) where TR : class, new()
    {
        // Uses the same chunking as the logging overload, without writeLog, plus platform rules
        // for how a chunk's fails spread. Example: a limit of 100 and 250 items give chunks 0–99,
        // 100–199 and 200–249.
        int countLimit = GetQuantityLimit(plat, mType, oType);

        //分批触发
        Questions<TI> its = new();
        List<TR> trs = new List<TR>();
        List<Fail> fails = new List<Fail>();
        int allIdx = 0;

        string message = string.Empty;
        long code = 0;
        foreach (var item in datas)
        {
            setFunc?.Invoke(its.Count, item);

            its.Add(allIdx++, item);
            //数量超出 调用
            if (its.Count >= countLimit)
            {
                var rdatas = Execute(Auth.GetAuth(plat, accountId), its.ToArray(), mType, oType, excFunc);
                message = rdatas.Message;
                code = rdatas.Code;
                if (rdatas != null && rdatas.Datas != null)
                {
                    trs.AddRange(rdatas.Datas);
                }

                bool finished = false;
                // For EPlatform.Kuaishou, a first fail with code 800 marks the whole chunk failed;
                // for EPlatform.Toutiao, any fail does. Other platforms keep per-item fails.
                switch (plat)
                {
                    case EPlatform.Kuaishou:
                        // allIdx equals the number of items added so far, so the chunk's input
                        // indexes run from allIdx - its.Count to allIdx - 1; both helpers rely on
                        // this.
                        finished = FailAllByCode(its, rdatas, fails, allIdx);
                        break;
                    case EPlatform.Toutiao:
                        finished = FailAll(its, rdatas, fails, allIdx);
                        break;
                }

                //修正位置
                if (!finished)
                {
                    // Unlike the logging overload, a fail whose position maps to -1 is still kept,
                    // with its chunk position unchanged.
                    for (int i = 0; i < (rdatas.Fails?.Length ?? 0); i++)
                    {
                        var tindex = its.GetPosition(rdatas.Fails[i].Postion);
                        if (tindex != -1)
                        {
                            rdatas.Fails[i].Postion = tindex;
                        }

                        fails.Add(rdatas.Fails[i]);
                    }
                }

                its.Reset();
            }
        }

        //调取剩下的
        if (its.Count > 0)
        {
            // The tail chunk goes through the same platform rules, with allIdx then equal to
            // datas.Length.
            var rdatas = Execute(Auth.GetAuth(plat, accountId), its.ToArray(), mType, oType, excFunc);
            message = rdatas.Message;
            code = rdatas.Code;
            if (rdatas != null && rdatas.Datas != null)
            {
                trs.AddRange(rdatas.Datas);
            }

            bool finished = false;
            switch (plat)
            {
                case EPlatform.Kuaishou:
                    finished = FailAllByCode(its, rdatas, fails, allIdx);
                    break;
                case EPlatform.Toutiao:
                    finished = FailAll(its, rdatas, fails, allIdx);
                    break;
            }

            //修正位置
            if (!finished)
            {
                for (int i = 0; i < (rdatas.Fails?.Length ?? 0); i++)
                {
                    var tindex = its.GetPosition(rdatas.Fails[i].Postion);
                    if (tindex != -1)
                    {
                        rdatas.Fails[i].Postion = tindex;
                    }

                    fails.Add(rdatas.Fails[i]);
                }
            }
        }

        return new ReturnArray<TR>()
        {
            Status = fails.Count == datas.Length ? EStatus.Fail : fails.Count > 0 ? EStatus.PartFail : EStatus.Success,
            Fails = fails.ToArray(),
            Datas = trs.ToArray(),
            Code = code,
            Message = message,
        };
    }

    /// <summary>
    /// Runs one chunk through excFunc and turns an exception into a logged Fail result with code -4
    /// and one Fail per item. It matches ExecuteWithLog except that no per-fail callback runs.
    /// </summary>
    private static ReturnArray<TR> Execute<TI, TR>(Auth auth, TI[] datas, EMaterialType mType, EOperationType oType, Func<Auth, TI[], ReturnArray<TR>> excFunc) where TR : class, new()
    {
        var rdatas = new ReturnArray<TR>();
        try
        {
            rdatas = excFunc?.Invoke(auth, datas);
        }
        catch (Exception ex)
        {
            SettingBase.Logger.Error(SettingBase.Language.ExecuteException + oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail, ex);

            rdatas = new ReturnArray<TR>()
            {
                Code = -4,
                Fails = datas.Select((idx, ti) => new Fail()
                {
                    Code = -4,
                    Postion = idx,
                    Message = oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail
                }).ToArray(),
                Status = EStatus.Fail,
                Message = oType.ToDesc() + mType.ToDesc() + SettingBase.Language.OperationFail
            };
        }

        return rdatas;
    }

    /// <summary>
    /// 平台通用方法，按返回码二分重试
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="plat"></param>
    /// <param name="accountId"></param>
    /// <param name="datas"></param>
    /// <param name="excFunc"></param>
    /// <returns></returns>
    public static ReturnArray<TR> BinaryOper<TI, TR>(EPlatform plat, long accountId, TI[] datas, Func<Auth, TI[], ReturnArray<TR>> excFunc) where TR : class, new()
    {
        try
        {
            var rdatas = excFunc?.Invoke(Auth.GetAuth(plat, accountId), datas);
            // Only a non-success result with code 40001 and more than one item triggers splitting.
            // A single item, or any other code, is returned as is.
            if (rdatas.Status != EStatus.Success && rdatas.Code == 40001 && datas.Length > 1)
            {
                var exrdatas = new ReturnArray<TR>()
                {
                    Status = EStatus.Success,
                    Datas = new TR[0]
                };
                List<TI> datasArray = new List<TI>(datas);
                // The first half gets Length / 2 items and the second the rest. If each part keeps
                // failing with 40001, 5 items split into 2 and 3, then into 1, 1, 1 and 2, and so
                // on down to single items.
                var idx = datas.Length / 2;
                // Each half is sent with its own fresh Auth, and its result is merged into
                // exrdatas, which starts as Success with an empty Datas array.
                exrdatas.Add(BinaryOper(plat, accountId, datasArray.GetRange(0, idx).ToArray(), excFunc));
                exrdatas.Add(BinaryOper(plat, accountId, datasArray.GetRange(idx, datas.Length - idx).ToArray(), excFunc));

                return exrdatas;
            }

            return rdatas;
        }
        catch (Exception ex)
        {
            // Any exception thrown in the try is logged and reported as a Fail with code -4 and no
            // per-item Fails, so the caller does not learn which items failed.
            SettingBase.Logger.Error(SettingBase.Language.UploadException, ex);
            return new ReturnArray<TR>()
            {
                Status = EStatus.Fail,
                Code = -4,
                Message = SettingBase.Language.UploadFail
            };
        }
    }

    /// <summary>
    /// 检查错误信息
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="rdatas"></param>
    /// <param name="data"></param>
    /// <param name="exfunc"></param>
    /// <returns></returns>
    public static ReturnArray<TR> Check<TI, TR>(ReturnArray<TR> rdatas, TI[] data, Func<TI, ReturnArray<TR>> exfunc) where TR : class, new()
    {
        // A batch with at most one item is returned untouched, since there is nothing to split.
        if (data != null && data.Length <= 1)
        {
            return rdatas;
        }

        // Only the first fail's code is examined. For one of the six listed codes, each item is
        // re-sent alone through exfunc.
        if (rdatas.Status != EStatus.Success && rdatas.Fails != null && rdatas.Fails.Length != 0)
        {
            //罗盘上的批量操作传入多个都是相同的host，故可分开重试(会导致消息格式也修改了)
            if (rdatas.Fails[0].Code == 9012008 || rdatas.Fails[0].Code == 9014004 || rdatas.Fails[0].Code == 9016032 || rdatas.Fails[0].Code == 9016084 || rdatas.Fails[0].Code == 9016086 || rdatas.Fails[0].Code == 9016085)
            {
                var exRDatas = new ReturnArray<TR>();
                for (int i = 0; i < data.Length; i++)
                {
                    rdatas = exfunc(data[i]);
                    // Each single-item result's Fails is emptied before merging, so the merged
                    // result carries no per-item fail entries.
                    rdatas.Fails = new Fail[] { };
                    exRDatas.Add(rdatas);
                }

                return exRDatas;
            }
        }

        // Any other failure, and any success, passes through unchanged.
        return rdatas;
    }

    /// <summary>
    /// 检查错误信息  返回对应的结构，返回的Fails 有代表失败
    /// </summary>
    /// <typeparam name="TI"></typeparam>
    /// <typeparam name="TR"></typeparam>
    /// <param name="rdatas"></param>
    /// <param name="data"></param>
    /// <param name="exfunc"></param>
    /// <param name="exisit"></param>
    /// <param name="mType"></param>
    /// <returns></returns>
    public static ReturnArray<TR> Check<TI, TR>(ReturnArray<TR> rdatas, TI[] data, Func<TI, ReturnArray<TR>> exfunc, Func<TI, TR[], bool> exisit, EMaterialType mType) where TR : class, new()
    {
        if (rdatas.Status != EStatus.Success && rdatas.Fails != null && rdatas.Fails.Length != 0)
        {
            // A first fail with code 9014004 is expanded into one not-found fail per input, at
            // positions 0 to data.Length - 1, and the status is left as returned.
            if (rdatas.Fails[0].Code == 9014004)
            {
                rdatas.Fails = new Fail[data.Length];
                for (int i = 0; i < data.Length; i++)
                {

                    rdatas.Fails[i] = new Fail()
                    {
                        Code = 9014004,
                        Postion = i,
                        Message = SettingBase.Language.ObjectNotGet + mType.ToDesc() + SettingBase.Language.ObjectNotGet_Delete
                    };
                }

                return rdatas;
            }

            // For other fail codes, each item is retried alone and the results are merged with
            // EReturnAddMode.SortFail.
            var exRDatas = new ReturnArray<TR>();
            foreach (var item in data)
            {
                rdatas = exfunc(item);
                exRDatas.Add(rdatas, EReturnAddMode.SortFail);
            }

            return exRDatas;
        }

        // A null Datas is replaced with an empty array so that the count comparison below can run.
        if (rdatas.Datas == null)
        {
            rdatas.Datas = new TR[] { };
        }

        //数量不一致的情况下检查是否存在，不存在在放回Fail里面
        if (rdatas.Datas.Length != data.Length)
        {
            List<Fail> fails = new List<Fail>();
            for (int i = 0; i < data.Length; i++)
            {
                // exisit decides for each input whether it came back, and each missing one becomes
                // a 9014004 fail at its input index. Example: 3 inputs and 2 results with index 1
                // missing give one fail at position 1 and PartFail.
                if (!exisit(data[i], rdatas.Datas))
                {
                    fails.Add(new Fail()
                    {
                        Code = 9014004,
                        Postion = i,
                        Message = SettingBase.Language.ObjectNotGet + mType.ToDesc() + SettingBase.Language.ObjectNotGet_Delete
                    });
                }
            }

            rdatas.Fails = fails.ToArray();

            // The status is recomputed from the fails and data that remain; if both arrays are
            // empty, the original status stays.
            if (rdatas.Fails.Length != 0 && rdatas.Datas.Length != 0)
            {
                rdatas.Status = EStatus.PartFail;
            }
            else if (rdatas.Fails.Length != 0)
            {
                rdatas.Status = EStatus.Fail;
            }
            else if (rdatas.Datas.Length != 0)
            {
                rdatas.Status = EStatus.Success;
            }
        }

        return rdatas;
    }

    /// <summary>
    /// Fetches the targeting relations for the edited ids from
    /// DataManager.Methods.GetHcTargetingRelation, then runs the shared filter. fails is set to
    /// null only because a ref argument must be assigned first; the called form replaces it.
    /// </summary>
    public static ReturnArray<TR> CheckIgnore<TR>(Auth auth, long[] edits, Func<long[], ReturnArray<TR>> exfunc, out List<Fail> fails) where TR : class, new()
    {
        var ptDic = DataManager.Methods.GetHcTargetingRelation(auth, edits);
        fails = null;
        return CheckIgnore(auth, edits, exfunc, ref fails, ptDic);
    }

    /// <summary>
    /// The form the Lanmenia feed's plan edits call: the targeting relations come from the caller
    /// (Audience.GetTargetingRelation) instead of the data layer; the filtering is the same.
    /// </summary>
    public static ReturnArray<TR> CheckIgnore<TR>(Auth auth, long[] edits, Func<long[], ReturnArray<TR>> exfunc, ref List<Fail> fails, Dictionary<long, List<long>> ptDic) where TR : class, new()
    {
        // An id is kept only if none of its related values in ptDic is greater than 0, and an id
        // missing from ptDic makes the indexer throw KeyNotFoundException. Example: edits [11, 12,
        // 13], with 12 linked to [0, 5], keep [11, 13] and add a -6 fail at position 1.
        var kept = Popup(edits, t =>
        {
            foreach (var item in ptDic[t])
            {
                if (item > 0)
                {
                    return false;
                }
            }
            return true;
        }, out fails, out var ids);

        // With every id filtered out, nothing is sent.
        if (kept.Length == 0)
        {
            // The empty result has the default status, and the fails for the filtered ids are only
            // in the fails list, not in the returned value.
            return new ReturnArray<TR>();
        }

        // exfunc gets only the ids kept by Popup.
        var rets = exfunc(kept);

        //修正位置
        for (int i = 0; i < (rets.Fails?.Length ?? 0); i++)
        {
            // ids maps each position in the filtered array back to its index in edits.
            var tindex = ids.GetPosition(rets.Fails[i].Postion);
            // Continuing the example, a fail at position 1 of [11, 13] becomes 2, and one that
            // maps to -1 keeps its position.
            if (tindex != -1)
            {
                rets.Fails[i].Postion = tindex;
            }
        }

        return rets;

    }

    /// <summary>
    /// Pairs the two arrays item by item through func. A null argument or arrays of different
    /// lengths give an empty array, not an exception.
    /// </summary>
    public static TR[] Select<TI1, TI2, TR>(TI1[] datas1, TI2[] datas2, Func<TI1, TI2, TR> func)
    {
        if (func == null || datas1 == null || datas2 == null || datas1.Length != datas2.Length)
        {
            return new TR[] { };
        }

        TR[] rs = new TR[datas1.Length];
        for (int i = 0; i < datas1.Length; i++)
        {
            rs[i] = func(datas1[i], datas2[i]);
        }

        return rs;
    }

    /// <summary>
    /// Splits datas by filter into the kept items, returned in order, and -6 fails with no message
    /// for the rest; a null filter keeps everything.
    /// </summary>
    internal static T[] Popup<T>(T[] datas, Func<T, bool> filter, out List<Fail> fails, out Questions<T> ids)
    {
        ids = new();
        fails = new List<Fail>();

        List<T> results = new List<T>();
        for (int i = 0; i < datas.Length; i++)
        {
            var edit = datas[i];

            //只需要删除审核通过的计划， 其他计划过滤
            if (filter != null && !filter.Invoke(edit))
            {
                // Fail positions index the original datas, not the returned array.
                fails.Add(new Fail()
                {
                    Code = -6,
                    Postion = i,
                });

                continue;
            }

            // Only kept items are recorded in ids, each with its index in datas, so a position
            // in the returned array maps back to the original one.
            ids.Add(i, edit);
            results.Add(edit);
        }

        return results.ToArray();
    }

    /// <summary>
    /// Returns true only when the first fail's code is 800, after adding one fail per item of the
    /// current chunk. Each added fail copies the first fail's code and message, and they take input
    /// indexes allIdx - its.Count to allIdx - 1; for example, allIdx 200 with 100 items gives
    /// positions 100 to 199. Otherwise it returns false, and the caller maps the fails itself.
    /// </summary>
    private static bool FailAllByCode<TI, TR>(Questions<TI> its, ReturnArray<TR> rdatas, List<Fail> fails, int allIdx) where TR : class, new()
    {
        if (rdatas.Fails != null && rdatas.Fails.Length != 0)
        {
            //不接受部分成功的情况
            if (rdatas.Fails[0].Code == 800)
            {
                var fail = rdatas.Fails[0];
                rdatas.Fails = new Fail[its.Count];

                int idx = allIdx - its.Count;
                int i = 0;

                while (idx < allIdx)
                {
                    fails.Add(new Fail()
                    {
                        Code = fail.Code,
                        Message = fail.Message,
                        Postion = idx
                    });

                    ++idx;
                    i++;
                }

                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Spreads fails the same way as FailAllByCode but without the code test, so any fail marks
    /// every item of the chunk failed with the first fail's code and message. A chunk with no fails
    /// returns false.
    /// </summary>
    private static bool FailAll<TI, TR>(Questions<TI> its, ReturnArray<TR> rdatas, List<Fail> fails, int allIdx) where TR : class, new()
    {
        if (rdatas.Fails != null && rdatas.Fails.Length != 0)
        {
            var fail = rdatas.Fails[0];
            rdatas.Fails = new Fail[its.Count];

            int idx = allIdx - its.Count;
            int i = 0;

            while (idx < allIdx)
            {
                fails.Add(new Fail()
                {
                    Code = fail.Code,
                    Message = fail.Message,
                    Postion = idx
                });

                ++idx;
                i++;
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Runs the attempt up to maxTimes times, stopping at the first one that returns true; false
    /// when every attempt returned false. Written for the Toutiao Bll's image read-back retry.
    /// </summary>
    public static bool ExecuteAutoRetry(Func<bool> attempt, int maxTimes)
    {
        // With maxTimes of 0 or less, attempt never runs and false is returned, and there is no
        // delay between attempts. Example: with maxTimes 3 and results false, false, true, attempt
        // runs three times and true is returned.
        for (int i = 0; i < maxTimes; i++)
        {
            if (attempt())
            {
                return true;
            }
        }
        return false;
    }
}
