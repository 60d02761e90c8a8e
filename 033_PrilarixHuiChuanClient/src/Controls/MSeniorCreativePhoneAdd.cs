namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The phone a senior-creative phone add (ModuleSeniorCreativePhoneAdd) puts under one group and plan: the phone
    /// library id and number the account's box picked, and the group and plan it goes to.
    /// </summary>
    public class MSeniorCreativePhoneAdd
    {
        public long PhoneId { get; set; }

        public string Phone { get; set; }

        public long GroupId { get; set; }

        public long PlanId { get; set; }

        /// <summary>
        /// A copy the add popup then gives its own group and plan ids.
        /// </summary>
        public MSeniorCreativePhoneAdd Copy()
        {
            return new MSeniorCreativePhoneAdd
            {
                PhoneId = this.PhoneId,
                Phone = this.Phone,
                GroupId = this.GroupId,
                PlanId = this.PlanId
            };
        }
    }
}
