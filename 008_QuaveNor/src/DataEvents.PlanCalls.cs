/*
 * Routes each add, update, delete, report-insert, report-index and statistics request to a
 * delegate field of this class, so callers depend only on this class while whatever attaches the
 * delegates does the real work. Each method that takes an array or a data object first returns 0
 * for a null argument. Otherwise it calls its delegate through ?.Invoke, and ?? turns a missing
 * delegate into 0. A result of 0 can therefore mean null input, no attached handler, or a handler
 * that reported 0, and callers cannot tell these apart. Overloads differ only by element type and
 * each goes to its own delegate, so a handler must be attached for the exact type before a call,
 * or the call does nothing.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.Model;

namespace QuaveNor
{
    /// <summary>
    /// 数据事件，供其他类使用
    /// </summary>
    public partial class DataEvents
    {
        #region 计划（计划管理界面存储多用途（改计划属性），必须存储；报表管理界面存储少用途（改计划名、预算），只是存储变动的属性）
        /// <summary>
        /// 写入计划
        /// </summary>
        /// <param name="auth">用户授权对象</param>
        /// <param name="infoArray">需要写入的计划列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArray(Auth auth, PlanBfInfo[] infoArray)
        {
            // The null test keeps the handler from ever receiving a null array. An empty array is
            // not caught here and still reaches the handler, whose own count becomes the result.
            if (infoArray == null) return 0;

            // If several handlers are combined into this delegate, Invoke runs each in order and
            // returns only the last one's count. With none attached, the null-conditional call
            // yields null and ?? turns it into 0, so an unattached delegate makes the call a
            // silent no-op.
            return PlanBfInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// NoInlining stops the JIT from inlining this small wrapper, so each call keeps its own
        /// frame in stack traces and profilers; each method here carries it. The overload is picked
        /// at compile time from the array's static element type. A bare null literal passed to an
        /// overloaded name like this one does not compile without a cast, because several overloads
        /// accept it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArray(Auth auth, PlanKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            // Only the array is checked. The auth argument is passed to the handler exactly as
            // received, null included, in this method and in every other one here.
            return PlanKsInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// 更新计划
        /// </summary>
        /// <param name="auth">用户授权对象</param>
        /// <param name="infoArray">需要更新的计划列表</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanInfo[] infoArray)
        {
            // Updating goes through a delegate separate from the add delegate for the same type,
            // so attaching an add handler does not make updates work. Each operation needs its own
            // subscription.
            if (infoArray == null) return 0;

            return PlanInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanKsInfo[] infoArray)
        {
            // Same pattern for the PlanKsInfo element type: PlanKsInfo_UpdateArrayEvent handles
            // updates, while PlanKsInfo_AddArrayEvent, used above, handles adds.
            if (infoArray == null) return 0;

            return PlanKsInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// This overload's delegate is named PlanInfo_UpdateArray_Ten, without the Event suffix its
        /// neighbours use. Search for that exact name when attaching or tracing its handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanTenInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanInfo_UpdateArray_Ten?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// PlanTtInfo updates arriving through this overload go to PlanTtInfo_UpdateArrayEvent, not
        /// to the V2 delegate below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanTtInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The V2 method takes the same PlanTtInfo[] as the PlanInfo_UpdateArray overload above but
        /// calls a separate delegate. Callers choose between the two handlers by method name, not
        /// by type, and each must be attached on its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_V2_UpdateArray(Auth auth, PlanTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanTtInfo_V2_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The PlanHcInfo update follows the shared rule: null gives 0, and an attached handler's
        /// count is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanHcInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanHcInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArray(Auth auth, PlanBfInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanBfInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        /// <summary>
        /// Delete takes a single PlanDelete object rather than an array, yet forwards it to a
        /// delegate named for arrays. The result is whatever count that handler reports, or 0 for
        /// null input or no handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_Delete(Auth auth, PlanDelete data)
        {
            if (data == null) return 0;

            return PlanInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }

        #endregion

        #region 报表
        /// <summary>
        /// Each of the six PlanReport_AddArray overloads sends one report element type to its own
        /// delegate. A handler attached for one report type never sees arrays of another, even
        /// though all share this method name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// With no PlanKsReport handler attached, a non-null array is dropped and 0 is returned,
        /// the same value an empty insert would give.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanKsReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanKsReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanTenReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanTenReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanTtReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanTtReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanHcReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanHcReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        /// <summary>
        /// The PlanBfReport overload closes the plan-report group and behaves exactly like the five
        /// before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_AddArray(Auth auth, PlanBfReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanBfReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        #endregion

        #region 行业
        /// <summary>
        /// 添加行业链接
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndustryUrlInfo_AddArray(Auth auth, IndustryUrlInfo[] infoArray)
        {
            // The guard and the forwarding call sit on adjacent lines here but behave as
            // elsewhere: a null array returns 0 without touching the handler.
            if (infoArray == null) return 0;
            return IndustryUrlInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndustryUrlInfo_UpdateArray(Auth auth, IndustryUrlInfo[] infoArray)
        {
            // The industry-link update uses the same IndustryUrlInfo[] type as the add method
            // above, so the add and update delegates are told apart only by which method the
            // caller invokes.
            if (infoArray == null) return 0;

            return IndustryUrlInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndustryUrlInfo_Delete(Auth auth, IndustryUrlDelete data)
        {
            // The IndustryUrlDelete object goes whole to the delete handler. This method checks
            // only that it is non-null and nothing about its contents.
            if (data == null) return 0;

            return IndustryUrlInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }
        #endregion

        #region 组
        /// <summary>
        /// Group adds mirror the plan overloads: six element types, six delegates, all with the
        /// null-to-0 guard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupTenInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupTenInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupTtInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupHcInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupHcInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupBfInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupBfInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArray(Auth auth, GroupKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupKsInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// This group Ten overload calls GroupInfo_UpdateArray_Ten, which also lacks the Event
        /// suffix; it follows the same naming as the plan and idea Ten update delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupTenInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupInfo_UpdateArray_Ten?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupTtInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupHcInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupHcInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupBfInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupBfInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The GroupKsInfo update is the last of six group update overloads, each bound to a
        /// distinct delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArray(Auth auth, GroupKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupKsInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_Delete(Auth auth, GroupDelete data)
        {
            // As with plan deletes, one GroupDelete object is forwarded to a delegate named for
            // arrays, and the returned count comes entirely from that handler.
            if (data == null) return 0;

            return GroupInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }

        #endregion

        #region 组报表
        /// <summary>
        /// Group report inserts repeat the plan-report layout with six element types, each routed
        /// to its own AddArray delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupKsReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupKsReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupTenReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupTenReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupTtReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupTtReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupHcReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupHcReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        /// <summary>
        /// A null GroupBfReport array short-circuits to 0 before the delegate is read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_AddArray(Auth auth, GroupBfReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupBfReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        #endregion

        #region 创意
        /// <summary>
        /// The idea add overloads extend the same scheme to idea element types, including separate
        /// Ten, Tt, Hc, Bf and Ks delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaTenInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaTenInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// This IdeaTtInfo[] overload calls IdeaTtInfo_AddArrayEvent. Plan_IdeaInfo_AddArray below
        /// accepts the same type but calls Plan_IdeaTtInfo_AddArrayEvent, so the method name picks
        /// the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaTtInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Plan_IdeaInfo_AddArray(Auth auth, IdeaTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;
            // This forwarding line uses Plan_IdeaTtInfo_AddArrayEvent and returns its count, or 0
            // when that delegate is not attached.
            return Plan_IdeaTtInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaHcInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaHcInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaBfInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaBfInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArray(Auth auth, IdeaKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaKsInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// AdvProgramIdeaInfo_AddArray is not an overload of IdeaInfo_AddArray. It takes
        /// ProgramIdeaKsInfo[] and feeds a delegate separate from the IdeaKsInfo one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_AddArray(Auth auth, ProgramIdeaKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return AdvProgramIdeaInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The idea Ten update calls IdeaInfo_UpdateArray_Ten, another delegate without the Event
        /// suffix.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaTenInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaInfo_UpdateArray_Ten?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Plan_IdeaInfo_UpdateArray and the IdeaTtInfo overload of IdeaInfo_UpdateArray both take
        /// IdeaTtInfo[], yet each calls its own update delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Plan_IdeaInfo_UpdateArray(Auth auth, IdeaTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;
            return Plan_IdeaTtInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaTtInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaTtInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaHcInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaHcInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaBfInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaBfInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// Program-idea updates go to AdvProgramIdeaInfo_UpdateArrayEvent, which pairs with the add
        /// method above, not with the IdeaKsInfo delegates.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_UpdateArray(Auth auth, ProgramIdeaKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return AdvProgramIdeaInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArray(Auth auth, IdeaKsInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaKsInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_Delete(Auth auth, IdeaDelete data)
        {
            // IdeaInfo_Delete and AdvProgramIdeaInfo_DeleteArray both take an IdeaDelete, but each
            // calls its own delegate. The same object can therefore reach different handlers
            // depending on the method called.
            if (data == null) return 0;

            return IdeaInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvProgramIdeaInfo_DeleteArray(Auth auth, IdeaDelete data)
        {
            // This guard gives the same null-to-0 result, and the data is forwarded to
            // AdvProgramIdeaInfo_DeleteArrayEvent.
            if (data == null) return 0;

            return AdvProgramIdeaInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }

        #endregion

        #region 创意报表

        /// <summary>
        /// Idea report inserts follow the report pattern. The list has no Ten idea report overload,
        /// and AdvIdeaReport_AddArray is a separately named method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArray(Auth auth, IdeaReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArray(Auth auth, IdeaKsReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaKsReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArray(Auth auth, IdeaTtReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaTtReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArray(Auth auth, IdeaHcReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaHcReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArray(Auth auth, IdeaBfReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return IdeaBfReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// AdvIdeaKsReport arrays use their own method name and delegate rather than another
        /// IdeaReport_AddArray overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvIdeaReport_AddArray(Auth auth, AdvIdeaKsReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return AdvIdeaReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        #endregion

        #region 关键词
        /// <summary>
        /// Keyword add, update and delete each have one element type, so no overloads compete here;
        /// each calls a single delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordInfo_AddArray(Auth auth, KeywordInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return KeywordInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordInfo_UpdateArray(Auth auth, KeywordInfo[] infoArray)
        {
            if (infoArray == null) return 0;

            return KeywordInfo_UpdateArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordInfo_Delete(Auth auth, KeywordDelete data)
        {
            if (data == null) return 0;

            // One KeywordDelete object is forwarded to the delete delegate, with the same 0 result
            // for null input or no handler.
            return KeywordInfo_DeleteArrayEvent?.Invoke(auth, data) ?? 0;
        }
        #endregion

        #region 关键词报表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordReport_AddArray(Auth auth, KeywordReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return KeywordReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// KeywordHourReport_AddArray and KeywordHourReport_AddArrayDefault, further down, take the
        /// same KeywordHourReport[]. The first calls KeywordHourReport_AddArrayEvent and the second
        /// calls KeywordHourReport_AddArrayEventDefault, so the method name picks the handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordHourReport_AddArray(Auth auth, KeywordHourReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return KeywordHourReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        /// <summary>
        /// The account, plan and group region report inserts each take their own report type and
        /// call their own delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountRegionReport_AddArray(Auth auth, AccountRegionReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return AccountRegionReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanRegionReport_AddArray(Auth auth, PlanRegionReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanRegionReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupRegionReport_AddArray(Auth auth, GroupRegionReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return GroupRegionReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }


        // --------------------------------------小时报表-----------------------------------


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountHourReport_AddArray(Auth auth, AccountHourReport[] infoArray)
        {
            // Account and plan hour reports use separate delegates from the daily report inserts,
            // so the hourly and daily handlers are attached independently.
            if (infoArray == null) return 0;

            return AccountHourReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanHourReport_AddArray(Auth auth, PlanHourReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return PlanHourReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordHourReport_AddArrayDefault(Auth auth, KeywordHourReport[] infoArray)
        {
            if (infoArray == null) return 0;

            // The Default variant returns its own handler's count, or 0 when that delegate is not
            // attached, whatever the non-Default keyword hour delegate holds.
            return KeywordHourReport_AddArrayEventDefault?.Invoke(auth, infoArray) ?? 0;
        }

        #endregion

        #region 搜索词报表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int SearchwordReport_AddArray(Auth auth, SearchwordReport[] infoArray)
        {
            if (infoArray == null) return 0;

            // Search-word report arrays follow the shared guard and forward unchanged to their
            // single delegate.
            return SearchwordReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }
        #endregion

        #region 转化报表

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvReport_AddArray(Auth auth, ConvReport[] infoArray)
        {
            // Each of the four conversion-related report types has its own method and delegate:
            // ConvReport, ConvCustomReport, BribevikReport and OcpcReport.
            if (infoArray == null) return 0;

            return ConvReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConvCustomReport_AddArray(Auth auth, ConvCustomReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return ConvCustomReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BribevikReport_AddArray(Auth auth, BribevikReport[] infoArray)
        {
            if (infoArray == null) return 0;

            return BribevikReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcReport_AddArray(Auth auth, OcpcReport[] infoArray)
        {
            if (infoArray == null) return 0;

            // The OcpcReport insert ends the conversion group with the same null-to-0 and
            // missing-handler-to-0 rule.
            return OcpcReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
        }

        #endregion

        #region 报表索引
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReportIndex_Add(Auth auth, ReportIndex data)
        {
            // ReportIndex_Add takes one ReportIndex rather than an array. The returned int is the
            // handler's result, or 0 for null input or no handler.
            if (data == null) return 0;

            return ReportIndex_AddEvent?.Invoke(auth, data) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportIndex ReportIndex_Get(Auth auth, int rType)
        {
            // Unlike the int methods, this returns the handler's ReportIndex reference directly
            // with no ?? fallback, so it yields null when no handler is attached or the handler
            // returns null. The rType value is passed on without any range check.
            return ReportIndex_GetEvent?.Invoke(auth, rType);
        }
        #endregion

        #region 统计
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
        {
            // The statistics methods check nothing. DateTime is a value type and cannot be null,
            // and an sDate later than eDate is forwarded as is, so the handler alone decides how
            // such ranges are treated.
            return AccountReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
        {
            // Plan statistics use the same date pair and return the handler's count, or 0 when
            // PlanReport_StatisEvent is not attached.
            return PlanReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_Statis(Auth auth, DateTime sDate, DateTime eDate)
        {
            // Group statistics complete the account, plan and group set. Each calls a separate
            // delegate, so attaching one handler does not enable the other two.
            return GroupReport_StatisEvent?.Invoke(auth, sDate, eDate) ?? 0;
        }
        #endregion
    }
}
