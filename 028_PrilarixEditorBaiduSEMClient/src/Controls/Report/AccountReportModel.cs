/*
 * Holds one grid row of account report figures for a single account and date, with every figure
 * already formatted as a string. The grid reads cell values by column name through GetColumnValue
 * and tells rows apart by the key from GetKey.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Report
{
    /// <summary>
    /// 帐户数据Model
    /// </summary>
    public class AccountReportModel : ExGridMemItem
    {
        public string AccountName { get; set; }

        public string ReportDate { get; set; }

        public string Cost { get; set; }

        public string Click { get; set; }

        public string Display { get; set; }
 
        public string Ctr { get; set; }
     
        public string Cpc { get; set; }

        public string Conv { get; set; }

        public string ConvCost { get; set; }

        /// <summary>
        /// The cases use nameof, so a column name must match the property name exactly. Any other
        /// name returns an empty string rather than null.
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case nameof(AccountReportModel.AccountName):
                    return this.AccountName;
                case nameof(AccountReportModel.ReportDate): 
                    return this.ReportDate;
                case nameof(AccountReportModel.Cost):
                    return this.Cost;
                case nameof(AccountReportModel.Click):
                    return this.Click;
                case nameof(AccountReportModel.Display): 
                    return this.Display;
                case nameof(AccountReportModel.Ctr):
                    return this.Ctr;
                case nameof(AccountReportModel.Cpc):
                    return this.Cpc;
                case nameof(AccountReportModel.Conv):
                    return this.Conv;
                case nameof(AccountReportModel.ConvCost):
                    return this.ConvCost;
            }
            return "";
        }

        public override string GetKey()
        {
            // The account name and date are joined with "_", so "A" and "R" give "A_R"; a null
            // name becomes empty in the concatenation and gives "_R".
            return this.AccountName + "_" + this.ReportDate;
        }
    }
}
