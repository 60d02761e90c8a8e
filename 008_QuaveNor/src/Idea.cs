using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// 创意
    /// </summary>
    public partial class Idea
    {
        /// <summary>
        /// 创意类集合
        /// </summary>
        static readonly Interface.IIdea[] IdeaClass = new Interface.IIdea[12]{
            new QuaveNor.Baidu.Idea(),
            new QuaveNor.QH360.Idea(),
            new QuaveNor.Sogou.Idea(),
            new QuaveNor.Velsalix.Idea(),
            null,
            null,
            null,
            null,
            null,
            null,
            null,
            null
        };
        /// <summary>
        /// 获取创意列表
        /// </summary>
        /// <param name="auth">鉴权</param>
        /// <param name="data">创意查询</param>
        /// <returns>创意列表</returns>
        public static ReturnArray<IdeaInfo> List(Auth auth, IdeaList data)
        {
            // The array is indexed by the numeric value of auth.Plat, so a value past the last
            // slot throws. A null slot makes this return null instead of a result.
            return IdeaClass[(int)auth.Plat]?.List(auth, data);
        }
        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="datas">需要添加的数据</param>
        /// <returns>添加是否成功的列表</returns>
        public static ReturnArray<IdeaInfo> Add(Box<IdeaEdit>[] datas)
        {
            // The batch variants call the slot without a null check, so a platform whose slot is
            // empty throws inside the batch.
            return OperManager.BatchOper<IdeaEdit, IdeaInfo>(datas, (auth, edits) => { return IdeaClass[(int)auth.Plat].Add(auth, edits); });
        }
        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="datas">需要添加的数据</param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Add(Auth auth, IdeaEdit[] datas)
        {
            return IdeaClass[(int)auth.Plat]?.Add(auth, datas);
        }
        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Edit(Auth auth, IdeaEdit[] datas)
        {
            return IdeaClass[(int)auth.Plat]?.Edit(auth, datas);
        }
        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, IdeaDelete datas)
        {
            return IdeaClass[(int)auth.Plat]?.Delete(auth, datas);
        }
        /// <summary>
        /// 修改创意
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaInfo> Edit(Box<IdeaEdit>[] datas)
        {
            return OperManager.BatchOper<IdeaEdit, IdeaInfo>(datas, (auth, edits) => { return IdeaClass[(int)auth.Plat].Edit(auth, edits); });
        }
        /// <summary>
        /// 删除创意
        /// </summary>
        /// <param name="datas">需要删除的数据</param>
        /// <returns></returns>
        public static ReturnArray<DeleteReturnItem> Delete(Auth auth, DeleteItem[] datas)
        {
            // The items are passed to the platform as one IdeaDelete built from their ids, using
            // the outer auth for account and platform.
            return OperManager.BatchOper<DeleteItem, DeleteReturnItem>(auth.Plat, auth.AccountId, datas, (t, edits) =>
            {
                return IdeaClass[(int)auth.Plat].Delete(auth, new IdeaDelete()
                {
                    IdeaIds = edits.Select(a => a.id).ToArray()
                });
            }, EMaterialType.Idea, EOperationType.Delete, null);
        }
        public static ReturnArray<DeleteReturnItem> Delete(Box<DeleteItem>[] datas)
        {
            // A null input counts as a successful delete of nothing.
            if (datas == null)
            {
                return new ReturnArray<DeleteReturnItem>()
                {
                    Status = EStatus.Success,
                    Datas = new DeleteReturnItem[0]
                };
            }
            return OperManager.BatchOper<DeleteItem, DeleteReturnItem>(datas, (auth, edits) =>
            {
                // The ids come from the group in edits, so each batch call sends only its own ids.
                return IdeaClass[(int)auth.Plat].Delete(auth, new IdeaDelete()
                {
                    IdeaIds = edits.Select(a => a.id).ToArray()
                });
            });
        }
        /// <summary>
        /// 添加创意十元
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaTenInfo> Add(Box<IdeaTenEdit>[] datas)
        {
            // The cast with as gives null when the slot does not hold a QuaveNor.Tencent.Idea,
            // and the call then throws.
            return OperManager.BatchOper<IdeaTenEdit, IdeaTenInfo>(datas, (auth, edits) => { return ((object)IdeaClass[(int)auth.Plat] as QuaveNor.Tencent.Idea).Add(auth, edits); });
        }
        /// <summary>
        /// 修改创意十元
        /// </summary>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static ReturnArray<IdeaTenInfo> Edit(Box<IdeaTenEdit>[] datas)
        {
            return OperManager.BatchOper<IdeaTenEdit, IdeaTenInfo>(datas, (auth, edits) => { return ((object)IdeaClass[(int)auth.Plat] as QuaveNor.Tencent.Idea).Edit(auth, edits); });
        }
    }
}
