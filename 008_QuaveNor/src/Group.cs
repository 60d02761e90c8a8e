/*
 * Sends group operations to a per-platform implementation, chosen by the integer value of
 * auth.Plat from a static table that is filled once. Single-account overloads call that
 * implementation directly and return its result. Overloads that take Box arrays hand the work to
 * OperManager.BatchOper; its lambda receives an Auth with its edits and picks the implementation
 * by that Auth's platform. The Tencent overloads cast the chosen implementation to reach its
 * GroupTenEdit methods.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class Group
    {
        /// <summary>
        /// This is the dispatch table, indexed by (int)auth.Plat. Twelve slots are allocated but
        /// only indexes 0 to 3 are filled, so any other platform value in range finds null.
        /// </summary>
        private static readonly Interface.IGroup[] concrete;

        /// <summary>
        /// The static constructor runs once before Group is first used, so every public method sees
        /// the filled table.
        /// </summary>
        static Group()
        {
            concrete = new Interface.IGroup[12];
            concrete[0] = new Baidu.Group();
            concrete[1] = new QH360.Group();
            concrete[2] = new Sogou.Group();
            concrete[3] = new Velsalix.Group();
        }

        public static ReturnArray<GroupInfo> Add(Box<GroupEdit>[] datas)
        {
            // Each call of the lambda is routed by the platform of the Auth that BatchOper passes
            // in, not by any single account.
            return OperManager.BatchOper(datas, (auth, edits) => concrete[(int)auth.Plat].Add(auth, edits));
        }

        /// <summary>
        /// 新建推广单元
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] datas)
        {
            // The null-conditional call returns null instead of a result when the platform's slot
            // is empty. Plat must map to 0 through 11.
            return concrete[(int)auth.Plat]?.Add(auth, datas);
        }


        /// <summary>
        /// 推广单元修改
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] datas)
        {
            return concrete[(int)auth.Plat]?.Edit(auth, datas);
        }

        /// <summary>
        /// 推广单元删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete datas)
        {
            return concrete[(int)auth.Plat]?.Delete(auth, datas);
        }

        /// <summary>
        /// 推广单元修改
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<GroupInfo> Edit(Box<GroupEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => concrete[(int)auth.Plat].Edit(auth, edits));
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, DeleteItem[] datas)
        {
            // Platform, account id, material type Group and operation Delete go to BatchOper with
            // the items. The lambda ignores its first argument and uses the captured auth, turning
            // each batch of DeleteItem into one GroupDelete of their ids.
            return OperManager.BatchOper(
                auth.Plat,
                auth.AccountId,
                datas,
                (t, edits) => concrete[(int)auth.Plat].Delete(auth, new GroupDelete
                {
                    GroupIds = edits.Select(a => a.id).ToArray()
                }),
                EMaterialType.Group,
                EOperationType.Delete);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Box<DeleteItem>[] datas)
        {
            // A null array is answered as an empty success without calling BatchOper.
            if (datas == null)
            {
                return new ReturnArray<DeleteReturnItem>
                {
                    Status = EStatus.Success,
                    Datas = new DeleteReturnItem[] { },
                };
            }

            // The lambda takes its ids from the edits it is handed for the current batch.
            return OperManager.BatchOper(datas, (auth, edits) => concrete[(int)auth.Plat].Delete(auth, new GroupDelete
            {
                GroupIds = edits.Select(a => a.id).ToArray()
            }));
        }

        /// <summary>
        /// 推广单元列表（全量拉取）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ReturnArray<GroupInfo> List(Auth auth, GroupList data)
        {
            return concrete[(int)auth.Plat]?.List(auth, data);
        }

        /// <summary>
        /// 腾讯的： 新建推广单元，一个推广单元包含推广单元和推广单元模式
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<GroupTenInfo> Add(Box<GroupTenEdit>[] datas)
        {
            // The slot is cast with as, which yields null when the slot holds a type other than
            // Tencent.Group.
            return OperManager.BatchOper(datas, (auth, edits) => (concrete[(int)auth.Plat] as Tencent.Group).Add(auth, edits));
        }

        /// <summary>
        /// 腾讯的：推广单元修改
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<GroupTenInfo> Edit(Box<GroupTenEdit>[] datas)
        {
            return OperManager.BatchOper(datas, (auth, edits) => (concrete[(int)auth.Plat] as Tencent.Group).Edit(auth, edits));
        }
    }
}
