using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BOcpc
    {
        /// <summary>
        /// The account's plans an oCPC package can bind (OcpcEdit's and OcpcAdd's 选择计划 list), as
        /// id and name. A device of computer (1) or mobile (2) keeps the plans of that device;
        /// any other (不限, 3) keeps all of them (a choice: no file shows the filter).
        /// </summary>
        public static List<KeyValueItem> GetEditorPlan(long accountId, int device)
        {
            var items = new List<KeyValueItem>();
            var command = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName);
            if (device == 1 || device == 2)
            {
                command.WhereBuilder = Sem.PlanEditor.Device == device;
            }
            foreach (var item in command.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, accountId)).Read())
            {
                items.Add(new KeyValueItem { Key = ((long)item[Sem.PlanEditor.PlanId]).ToString(), Value = (string)item[Sem.PlanEditor.PlanName] });
            }
            return items;
        }
    }
}
