// Grid row of the Sogou account grid (AccountControl), which no file of this part held: written from its
// callers (AccountControl.LoadData / GetCurrentSelect read accountid and budget) after PlanItem beside it.
using Prilarix.Common;
using Prilarix.ExControl;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public class AccountItem : ExGridDataItem
    {
        /// <summary>
        /// Platform and account id joined by an underscore, as PlanItem does for its rows.
        /// </summary>
        public override string GetKey()
        {
            return platid + "_" + accountid;
        }

        public int platid
        {
            get { return MyConvert.ToInt(DBIndex.Plat, 0); }
        }

        public long accountid
        {
            get { return DBIndex.ID; }
        }

        public string accountname
        {
            get
            {
                object accountname = this[Prilarix.Data.V3.Sem.Account.AccountName];
                if (accountname != null)
                {
                    return accountname.ToString();
                }
                return "--";
            }
        }

        /// <summary>
        /// The account budget as stored; callers convert it with MyConvert.ToDouble.
        /// </summary>
        public string budget
        {
            get
            {
                object budget = this[Prilarix.Data.V3.Sem.Account.Budget];
                return budget == null ? "--" : budget.ToString();
            }
        }
    }
}
