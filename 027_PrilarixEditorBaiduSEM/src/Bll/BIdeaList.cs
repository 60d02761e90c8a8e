using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The Baidu SEM editor's commands on the IdeaList table (an idea's id, group, plan, texts and
    /// template), written from its callers in the form of the Sogou editor's BIdeaList.
    /// </summary>
    public class BIdeaList
    {
        // The repeat status BIdea.UrlEdit's AddIdea tags a new idea with (BTag.InsertTag's last argument): none, as InsertTag's default (a choice: no file sets it).
        internal static string _iderbitid = null;

        public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2)
        {
            return new Parameter[]
            {
                Sem.IdeaList.IdeaId == aId,
                Sem.IdeaList.GroupId == aGroupId,
                Sem.IdeaList.PlanId == aPlanId,
                Sem.IdeaList.Title == aTitle,
                Sem.IdeaList.Description1 == aDesc1,
                Sem.IdeaList.Description2 == aDesc2
            };
        }

        public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2, int aTemId)
        {
            return GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aDesc2).Concat(new[] { Sem.IdeaList.TemplateId == aTemId }).ToArray();
        }

        public static int Insert(DBIndex aIndex, long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, string aDesc2, int aTemId)
        {
            return Sem.IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aDesc2, aTemId)).ExecuteNonQuery(aIndex);
        }

        public static Command InsertCommand(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1 = null, string aDesc2 = null, int aTemId = 0)
        {
            return Sem.IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aDesc2, aTemId));
        }

        /// <summary>
        /// One delete of every listed idea, built but not run.
        /// </summary>
        public static Command DeleteCommand(List<long> aIds)
        {
            return Sem.IdeaList.Delete(Sem.IdeaList.IdeaId == aIds.ToArray());
        }
    }
}
