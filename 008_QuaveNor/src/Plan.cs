/*
 * Routes plan listing, adding, editing and deleting to a per-platform implementation chosen by the
 * numeric value of an Auth's Plat. Single-account overloads call that implementation directly. The
 * Box-array overloads pass the work to OperManager.BatchOper with a lambda that picks the
 * implementation for each Auth. The Tencent overloads cast the chosen entry to Tencent.Plan to
 * reach its typed Add and Edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;
namespace QuaveNor
{
    public partial class Plan
    {
        /// <summary>
        /// The index is (int)auth.Plat, so a platform value of 1 selects QH360.Plan; values 4 to 11
        /// select null slots, and values of 12 or more fall outside the array.
        /// </summary>
        private static readonly SDK.Interface.IPlan[] _interfaces = new SDK.Interface.IPlan[12] {
            new Baidu.Plan(),
            new QH360.Plan(),
            new Sogou.Plan(),
            new Velsalix.Plan(),
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };

        public static ReturnArray<PlanInfo> List(Auth auth,PlanList data)
        {
            // Because of the null-conditional call, a null slot makes this return null rather than
            // a result; the other overloads taking an Auth use the same pattern.
            return _interfaces[(int)auth.Plat]?.List(auth, data);
        }
        public static ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, PlanList data)
        {
            return _interfaces[(int)auth.Plat]?.SimpleList(auth, data);
        }

        public static ReturnArray<PlanInfo> Add(Box<PlanEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => _interfaces[(int)auth.Plat].Add(auth, edits));
        }

        public static ReturnArray<PlanInfo> Add(Auth auth, PlanEdit[] datas)
        {
            return _interfaces[(int)auth.Plat]?.Add(auth, datas);
        }

        public static ReturnArray<PlanInfo> Edit(Auth auth,PlanEdit[] datas)
        {
            return _interfaces[(int)auth.Plat]?.Edit(auth,datas);
        }

        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, PlanDelete datas)
        {
            return _interfaces[(int)auth.Plat]?.Delete(auth, datas);
        }

        public static ReturnArray<PlanInfo> Edit(Box<PlanEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => _interfaces[(int)auth.Plat].Edit(auth, edits));
        }

        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, DeleteItem[] datas)
        {
            // Each batch becomes a PlanDelete holding only its items' ids; the lambda ignores its
            // first argument and uses the outer auth.
            return OperManager.BatchOper(auth.Plat, auth.AccountId, datas,
                (t, edits) => _interfaces[(int)auth.Plat].Delete(auth, new PlanDelete() { PlanIds = edits.Select(a => a.id).ToArray() }), 
                EMaterialType.Plan, EOperationType.Delete, null
                );
        }
        public static ReturnArray<DeleteReturnItem> Delete(Box<DeleteItem>[] datas)
        {
            // A null array yields a successful, empty result without calling BatchOper.
            if (datas == null)
                return new ReturnArray<DeleteReturnItem>() { Status = EStatus.Success, Datas = new DeleteReturnItem[0] };
            return OperManager.BatchOper(datas, (auth, edits) => _interfaces[(int)auth.Plat].Delete(auth, new PlanDelete() { PlanIds = edits.Select(a => a.id).ToArray() }));
        }

        public static ReturnArray<PlanTenInfo> Add(Box<PlanTenEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => (_interfaces[(int)auth.Plat] as Tencent.Plan).Add(auth, edits));
        }

        public static ReturnArray<PlanTenInfo> Edit(Box<PlanTenEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => (_interfaces[(int)auth.Plat] as Tencent.Plan).Edit(auth, edits));
        }

    }
}
