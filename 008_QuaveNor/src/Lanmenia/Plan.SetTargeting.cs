/*
 * Six public methods each apply one targeting setting, taken from a field of the edit object, to
 * every plan id in data.Ids of a HuiChuan account, and each runs the same steps.
 * Progress<object>.Start runs the work, and OperManager.BatchOper hands the callback an auth and a
 * group of ids. CheckIgnore makes one call for the whole group. Check gets a single-id call and a
 * predicate that looks for the id in returned PlanHcInfo rows. Progress is counted over all
 * groups, and each failure is written to the task log as a six-column row.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Linq;

namespace QuaveNor.Lanmenia
{
    public partial class Plan : BasicApiHuichuan
    {
        /// <summary>
        /// 设置年龄定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        public Progress SetAge(long accountId, HcAgeEdit data)
        {
            // The lambda gets the task handle, which is used to report progress and write failure
            // rows; parent is not used here.
            return Progress<object>.Start((task, parent) =>
            {
                // count is captured by the batch callback, so it keeps adding across calls. If
                // BatchOper calls it with 3 ids and then 2, SetValue reports 3 and then 5.
                var count = 0;
                // BatchOper gets the account, the ids, the batch callback, the Plan material type,
                // the Update operation and a failure callback; whatever it returns is kept on
                // task.Tag.
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    // Check gets three things: the result of CheckIgnore, which ran the age call
                    // on the whole group; a call that sends one id as a one-element array; and a
                    // predicate that is true when a returned row has PlanId equal to that id. For
                    // id 42 and rows with PlanIds 41 and 42, the predicate is true.
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetAge(auth, __edits, data.Age), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetAge(auth, new[] { _edit }, data.Age),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    // The whole group length is added, whether or not its items failed, so the
                    // value tracks ids processed rather than ids changed.
                    count += edits.Length;
                    task.SetValue(count);
                    // The items CheckIgnore returned through its out parameter are appended to
                    // Check's result, so both travel back to BatchOper together.
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    // Each row holds the platform description, account id, the failed item taken
                    // from edits, an always-empty fourth column, the error code and the message,
                    // in that order.
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                // Completed is returned once BatchOper comes back, however many items failed;
                // failures show only in the log rows and on task.Tag.
                return ProgressState.Completed;
            });
        }

        /// <summary>
        /// 设置性别定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        public Progress SetGender(long accountId, HcGenderEdit data)
        {
            // The gender setting follows the same batch, check and log steps as SetAge, with
            // data.Gender as the value.
            return Progress<object>.Start((task, parent) =>
            {
                var count = 0;
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    // data.Gender is passed to both the group call and the single-id call, so
                    // every plan in data.Ids gets the same gender value.
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetGender(auth, __edits, data.Gender), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetGender(auth, new[] { _edit }, data.Gender),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    count += edits.Length;
                    task.SetValue(count);
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                return ProgressState.Completed;
            });
        }

        /// <summary>
        /// 设置平台定向
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        public Progress SetPlatform(long accountId, HcPlatformEdit data)
        {
            // The platform setting uses the same steps, with data.Platform as the value sent for
            // each plan.
            return Progress<object>.Start((task, parent) =>
            {
                var count = 0;
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    // The predicate only tests whether a PlanHcInfo with a matching PlanId is
                    // present in datas; it does not compare the platform value it holds.
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetPlatform(auth, __edits, data.Platform), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetPlatform(auth, new[] { _edit }, data.Platform),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    count += edits.Length;
                    task.SetValue(count);
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                return ProgressState.Completed;
            });
        }

        /// <summary>
        /// 设置转化类型
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        public Progress SetConvType(long accountId, HcConvTypeEdit data)
        {
            // The conversion type comes from data.ConvertType and is sent unchanged for every id
            // in data.Ids.
            return Progress<object>.Start((task, parent) =>
            {
                var count = 0;
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetConvType(auth, __edits, data.ConvertType), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetConvType(auth, new[] { _edit }, data.ConvertType),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    // count belongs to this call's task only, because each Start lambda declares
                    // its own count.
                    count += edits.Length;
                    task.SetValue(count);
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                return ProgressState.Completed;
            });
        }

        /// <summary>
        /// 设置新词智投
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress SetIntelliTargeting(long accountId, HcIntelliTargetingEdit data)
        {
            // The intelli-targeting setting uses the same steps, with data.IntelliTargeting as the
            // value.
            return Progress<object>.Start((task, parent) =>
            {
                var count = 0;
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    // The group call and the single-id call both use data.IntelliTargeting, so ids
                    // handled one at a time get the same value as ids handled in the group.
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetIntelliTargeting(auth, __edits, data.IntelliTargeting), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetIntelliTargeting(auth, new[] { _edit }, data.IntelliTargeting),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    count += edits.Length;
                    task.SetValue(count);
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                return ProgressState.Completed;
            });
        }

        /// <summary>
        /// 设置人群优选
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Progress SetAudienceIntelligent(long accountId, HcAudienceEdit data)
        {
            // The audience setting uses the same steps, with data.AudienceIntelligent as the value
            // for each plan.
            return Progress<object>.Start((task, parent) =>
            {
                var count = 0;
                task.Tag = OperManager.BatchOper(QuaveNor.EPlatform.HuiChuan, accountId, data.Ids, (auth, edits) =>
                {
                    var array = OperManager.Check(OperManager.CheckIgnore<PlanHcInfo>(auth, edits, __edits => PlanInfoHc.Api_SetAudienceIntelligent(auth, __edits, data.AudienceIntelligent), out var fails), edits,
                        _edit => PlanInfoHc.Api_SetAudienceIntelligent(auth, new[] { _edit }, data.AudienceIntelligent),
                        (long _edit, PlanHcInfo[] datas) => datas.FirstOrDefault(_ => _.PlanId == _edit) != null,
                        EMaterialType.Plan);

                    // SetValue gets the running total, not the size of this group, so the reported
                    // value only grows across calls.
                    count += edits.Length;
                    task.SetValue(count);
                    array.Add(fails);
                    return array;
                }, EMaterialType.Plan, EOperationType.Update, (auth, fail, edits) =>
                {
                    task.WriteLog(new[] {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        fail.GetItem(edits).ToString(),
                        string.Empty,
                        fail.Code.ToString(),
                        fail.Message
                    });
                });
                // As with the other five methods, Completed does not depend on the contents of the
                // value stored on task.Tag.
                return ProgressState.Completed;
            });
        }
    }
}
