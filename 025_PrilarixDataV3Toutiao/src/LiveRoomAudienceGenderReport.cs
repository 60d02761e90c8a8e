/*
 * Describes the live-room audience gender report as a TableLiveRoomReport subclass. It adds an
 * account ID column and a gender column, each read through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-观看用户性别报表
    /// </summary>
    public class LiveRoomAudienceGenderReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// Gender is the single column that sets this report apart from the other audience reports
        /// beside it.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _gender;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Prilarix.Data.V3.Column AccountId
        {
            get
            {
                return _accountId;
                }
        }
        /// <summary>
        /// 性别
        /// </summary>
        public Prilarix.Data.V3.Column Gender
        {
            get
            {
                return _gender;
                }
        }
    }
}
