/*
 * Describes the live-room audience age report as a TableLiveRoomReport subclass. It adds an
 * account ID column and an age column, each read through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-观看用户年龄报表
    /// </summary>
    public class LiveRoomAudienceAgeReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// Age is the single column that sets this report apart from the gender, city, platform and
        /// province audience reports beside it.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _age;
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
        /// 年龄
        /// </summary>
        public Prilarix.Data.V3.Column Age
        {
            get
            {
                return _age;
                }
        }
    }
}
