/*
 * OcpcList rows are deleted by TargetPackageId right away. An insert of id, account and name is
 * built as an unexecuted Command for the caller to run.
 */
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using System.Collections.Generic;


namespace Prilarix.Editor.BaiduSEM.Bll
{
    public class BOcpcList
    {
        public static int Delete(DBIndex aIndex, List<long> aIds)
        {
            var aWh = Sem.OcpcList.TargetPackageId == aIds.ToArray();
            var aComm = Sem.OcpcList.Delete(aWh);
            return aComm.ExecuteNonQuery(aIndex);
        }



        /// <summary>
        /// Nothing runs here; the caller executes the returned command on the DBIndex it chooses.
        /// </summary>
        public static Command InsertCommand(long aId, long acc, string aName)
        {
            var aComm = Sem.OcpcList.Insert(
                          Sem.OcpcList.TargetPackageId == aId,
                          Sem.OcpcList.AccountId == acc,
                          Sem.OcpcList.TargetPackageName == aName);
            return aComm;

        }

    }
}
