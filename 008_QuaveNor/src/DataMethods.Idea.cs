/*
 * Writes 快手 creative (idea) data. IdeaKsInfo2Parameters splits each IdeaKsInfo into a main Idea
 * row plus list, display-info and programmed-material parts, with null marking an absent optional
 * part. Adding inserts the side tables first and the main Idea rows last. Updating queues per-idea
 * commands keyed by IdeaId and runs them as one batch.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 快手 创意 新增
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_AddArrayEvent(Auth auth, IdeaKsInfo[] infoArray)
        {
            List<Parameter[]> infoList = new List<Parameter[]>();
            List<Parameter[]> displayList = new List<Parameter[]>();
            List<Parameter[]> materialList = new List<Parameter[]>();
            List<Parameter[]> listInfoList = new List<Parameter[]>();
            foreach (IdeaKsInfo item in infoArray)
            {
                // listInfo is added without a null check, so every item contributes an IdeaList
                // row.
                infoList.Add(IdeaKsInfo2Parameters(item, out Parameter[] listInfo, out Parameter[] display, out Parameter[] programmedCreativeMaterial));
                if (display != null)
                {
                    displayList.Add(display);
                }
                if (programmedCreativeMaterial != null)
                {
                    materialList.Add(programmedCreativeMaterial);
                }
                listInfoList.Add(listInfo);
            }
            // Each insert below overwrites flag without testing its earlier value, so only the
            // last insert that ran decides whether the Idea rows are written. For example, an
            // IdeaList insert reporting 0 rows followed by a display insert reporting rows still
            // leaves flag true.
            bool flag = true;
            if (listInfoList.Count > 0)
            {
                flag = FeedKuaiShou.IdeaList.Insert(GetDataAuth(auth), listInfoList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (displayList.Count > 0)
            {
                flag = FeedKuaiShou.Idea_DisplayInfo.Insert(GetDataAuth(auth), displayList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (materialList.Count > 0)
            {
                flag = FeedKuaiShou.Idea_ProgrammedCreativeMaterial.Insert(GetDataAuth(auth), materialList.ToArray()).ExecuteNonQuery() > 0;
            }
            if (flag)
            {
                // This returns the row count of the main Idea insert only, or -1 when the deciding
                // insert reported no rows.
                return FeedKuaiShou.Idea.Insert(GetDataAuth(auth), infoList.ToArray()).ExecuteNonQuery();
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 快手 创意 更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaInfo_UpdateArrayEvent(Auth auth, IdeaKsInfo[] infoArray)
        {
            List<Command> operationList = new List<Command>();
            foreach (IdeaKsInfo item in infoArray)
            {
                // The conversion runs inside the argument list with isUpdate true, so its out
                // parameters are filled before the checks below. The main Idea update is queued
                // for every item.
                operationList.Add(FeedKuaiShou.Idea.Update(GetDataAuth(auth), IdeaKsInfo2Parameters(item, out Parameter[] listInfo, out Parameter[] display, out Parameter[] programmedCreativeMaterial, true), FeedKuaiShou.Idea.IdeaId == item.IdeaId));
                if (display != null)
                {
                    operationList.Add(FeedKuaiShou.Idea_DisplayInfo.Update(GetDataAuth(auth), display, FeedKuaiShou.Idea_DisplayInfo.IdeaId == item.IdeaId));
                }
                if (programmedCreativeMaterial != null)
                {
                    operationList.Add(FeedKuaiShou.Idea_ProgrammedCreativeMaterial.Update(GetDataAuth(auth), programmedCreativeMaterial, FeedKuaiShou.Idea_ProgrammedCreativeMaterial.IdeaId == item.IdeaId));
                }
                // The IdeaList update is queued for every item, with no emptiness check.
                operationList.Add(FeedKuaiShou.IdeaList.Update(GetDataAuth(auth), listInfo, FeedKuaiShou.IdeaList.IdeaId == item.IdeaId));
            }
            // Every queued command runs in one call, and its result is returned.
            return Operation.ExecuteNonQuery(operationList.ToArray());
        }
    }
}
