namespace QuaveNor.Model
{
    public class AccountBfInfo
    {
        /// <summary>
        /// AccountId is a non-nullable long, so it defaults to zero when unset, unlike the nullable
        /// members.
        /// </summary>
        public long AccountId { get; set; }
        public string AccountName { get; set; }
        public double? Balance { get; set; }
        public double? Budget { get; set; }
        public int? BalancePackage { get; set; }
        public int? UserStat { get; set; }
        public int? UaStatus { get; set; }
        public int[] ValidFlows { get; set; }
        // The user id and tags 020 DataMethods (SetAccount) writes into the Account table.
        public long UserId { get; set; }
        public string Tags { get; set; }
    }
}
