/*
 * Builds and runs insert and delete statements for idea rows, plus one insert for plan rows,
 * through the Sem table definitions. Each == expression pairs a column with a value, and these
 * pairs are gathered into a Parameter array. The Insert and Delete methods execute their statement
 * on the database chosen by a DBIndex and return ExecuteNonQuery's result. The Command-returning
 * variants stop before execution, so the caller decides when to run them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public class BIdeaList
    {
        /// <summary>
        /// Pairs six idea columns with the given values; TemplateId is not part of this array, so
        /// it is not set by inserts built from it.
        /// </summary>
        public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2)
        {
            return new Parameter[]
            {
                IdeaList.IdeaId == aId,
                IdeaList.GroupId == aGroupId,
                IdeaList.PlanId == aPlanId,
                IdeaList.Title == aTitle,
                IdeaList.Description1 == aDesc1,
                IdeaList.Description2 == aDesc2
            };
        }

        /// <summary>
        /// Runs the insert at once on the database selected by aIndex.
        /// </summary>
        public static int Insert(DBIndex aIndex, long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2)
        {

            return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aDesc2)).ExecuteNonQuery(aIndex);
        }

        public static int Insert(DBIndex aIndex, long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2,int aTemId)
        {
            return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aDesc2,aTemId)).ExecuteNonQuery(aIndex);
        }

        /// <summary>
        /// Writes a plan row rather than an idea row; AccountId takes aIndex.ID, so the same
        /// DBIndex picks both the target database and the owning account.
        /// </summary>
        public static int Insert(DBIndex aIndex, long aId, string aPlanName)
        {
            return PlanList.Insert(new Parameter[]
            {
                PlanList.PlanId == aId ,
                PlanList.PlanName == aPlanName,
                PlanList.AccountId == aIndex.ID
            }).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Takes the plan and group ids from the reader's GroupList columns and the text from its
        /// IdeaEditor columns, so item must carry both sets; each value is cast to string before
        /// pairing.
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem item, long aId)
        {
            return IdeaList.Insert(new Parameter[]
         {
                IdeaList.PlanId == (string)item[GroupList.PlanId],
                IdeaList.GroupId == (string)item[GroupList.GroupId],
                IdeaList.IdeaId == aId,
                IdeaList.Title == (string)item[IdeaEditor.Title],
                IdeaList.Description1 == (string)item[IdeaEditor.Description1],
                IdeaList.Description2 == (string)item[IdeaEditor.Description2],
         }).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// Builds the same row as the reader-based Insert, but with the caller's title; nothing
        /// runs until the returned Command is executed.
        /// </summary>
        public static Command InsertCommand(long aId, DataReaderItem item,string aTitle)
        {
            return IdeaList.Insert(new Parameter[]
         {
                IdeaList.PlanId == (string)item[GroupList.PlanId],
                IdeaList.GroupId == (string)item[GroupList.GroupId],
                IdeaList.IdeaId == aId,
                IdeaList.Title == aTitle,
                IdeaList.Description1 == (string)item[IdeaEditor.Description1],
                IdeaList.Description2 == (string)item[IdeaEditor.Description2],
         }) ;
        }

        /// <summary>
        /// The whole id list becomes one array in a single delete condition, so one statement
        /// covers every id; a null list throws before any command is built.
        /// </summary>
        public static int Delete(DBIndex aIndex,List<long> aid)
        {
            return IdeaList.Delete(IdeaList.IdeaId == aid.ToArray()).ExecuteNonQuery(aIndex);
        }
        public static Command DeleteCommand(List<long> aIds)
        {
            return IdeaList.Delete(IdeaList.IdeaId == aIds.ToArray());
        }

        public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2, int aTemId)
        {
            return new Parameter[]
            {
                IdeaList.IdeaId == aId,
                IdeaList.GroupId == aGroupId,
                IdeaList.PlanId == aPlanId,
                IdeaList.Title == aTitle,
                IdeaList.Description1 == aDesc1,
                IdeaList.Description2 == aDesc2,
                IdeaList.TemplateId == aTemId
            };
        }

        /// <summary>
        /// When aTemId is omitted, TemplateId is still written, as 0, unlike the six-value
        /// GetParameter, which leaves that column out.
        /// </summary>
        public static Command InsertCommand(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2, int aTemId = 0)
        {

            return IdeaList.Insert(new Parameter[]
            {
                IdeaList.IdeaId == aId,
                IdeaList.GroupId == aGroupId,
                IdeaList.PlanId == aPlanId,
                IdeaList.Title == aTitle,
                IdeaList.Description1 == aDesc1,
                IdeaList.Description2 == aDesc2,
                IdeaList.TemplateId == aTemId
            });
        }
    }
}
