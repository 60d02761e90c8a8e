/*
 * Describes the live-room audience platform report as a TableLiveRoomReport subclass. It adds an
 * account ID column and a platform column, each read through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-观看用户平台报表
    /// </summary>
    public class LiveRoomAudiencePlatformReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// Platform is the only column this report adds beyond the account ID shared by every
        /// audience report.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _platform;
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
        /// 手机类型 操作系统
        /// </summary>
        public Prilarix.Data.V3.Column Platform
        {
            get
            {
                return _platform;
                }
        }
    }
}
