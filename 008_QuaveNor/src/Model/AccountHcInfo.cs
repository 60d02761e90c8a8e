/*
 * Holds one account's values as a plain property bag with public getters and setters and no logic.
 * Every numeric property is nullable, so any of them may be left unset.
 */
namespace QuaveNor.Model
{
    public class AccountHcInfo
    {
        /// <summary>
        /// Both ids are nullable here, while AccountBfInfo uses plain long for them.
        /// </summary>
        public long? AccountId { get; set; }
        public long? UserId { get; set; }
        public string UserName { get; set; }
        public double? Balance { get; set; }
        public string CompanyName { get; set; }
        public string SiteName { get; set; }
        public string Industry1 { get; set; }
        public string Industry2 { get; set; }
        public string Industry3 { get; set; }
        public string USCC { get; set; }
        public int? FinanceState { get; set; }
        public int? AuditState { get; set; }
        public double? Budget { get; set; }
    }
}
