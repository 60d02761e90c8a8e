/*
 * Keyword rows in the KeywordList table are deleted and inserted here, either run at once against
 * a given DBIndex or returned as unexecuted Command objects for the caller to run. Each column
 * comparison written with == builds a condition or parameter rather than a bool.
 */
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public class BKeywordList
    {
        /// <summary>
        /// 删除关键词
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            // The whole id list goes into one condition built with ==, so one command is issued
            // for the list.
            var aWh = Sem.KeywordList.KeywordId == aIds.ToArray();
            var aComm = Sem.KeywordList.Delete(aWh);
            return aComm.ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Builds the same delete as Delete but leaves running it, and the choice of DBIndex, to
        /// the caller.
        /// </summary>
        public static Command DeleteCommand(List<long> aIds)
        {
            var aWh = Sem.KeywordList.KeywordId == aIds.ToArray();
            return Sem.KeywordList.Delete(aWh);
        }

        /// <summary>
        /// 通过获取的关键词数据同步添加到数据库
        /// </summary>
        /// <returns>返回插入的行数</returns>
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            // Plan id, group id and keyword text are cast to string from the reader item under
            // keys of other tables' columns, while the keyword id comes from aId.
            var aPara = new[]
            {
                Sem.KeywordList.PlanId == (string)item[Sem.PlanList.PlanId],
                Sem.KeywordList.GroupId == (string)item[Sem.GroupList.GroupId],
                 Sem.KeywordList.KeywordId == aId,
                  Sem.KeywordList.Keyword== (string) item[Sem.KeywordEditor.Keyword] ,
            };
            return Sem.KeywordList.Insert(aPara).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// 插入keyword
        /// </summary>
        public static int Insert(DBIndex aIndex, long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
        {
            // Shares its parameter list with GetInsertPara; the arguments go in the order id,
            // group, then plan.
            var aPara = GetInsertPara(aID, aNewGroupId, aNewPlanId, aKeyword);

            return Sem.KeywordList.Insert(aPara).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 插入keyword的参数
        /// </summary>
        public static Parameter[] GetInsertPara(long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
        {
            return new[]
            {
                Sem.KeywordList.PlanId == aNewPlanId,
                Sem.KeywordList.GroupId == aNewGroupId,
                 Sem.KeywordList.KeywordId == aID,
                  Sem.KeywordList.Keyword==  aKeyword ,
            };
        }
        /// <summary>
        /// Same four columns as GetInsertPara, returned as a command that has not been run.
        /// </summary>
        public static Command InsertCommand(long aId, long aGroupId, long aPlanID, string aKeyword)
        {
            var para = new[]{
                 Sem.KeywordList.PlanId == aPlanID,
                Sem.KeywordList.GroupId == aGroupId,
                 Sem.KeywordList.KeywordId ==aId,
                  Sem.KeywordList.Keyword==   aKeyword ,
            };
            return Sem.KeywordList.Insert(para);
        }
    }
}
