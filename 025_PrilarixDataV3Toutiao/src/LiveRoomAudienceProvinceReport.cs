/*
 * Describes the live-room audience province report as a TableLiveRoomReport subclass. It adds an
 * account ID column and a province name column, each read through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-观看用户省份报表
    /// </summary>
    public class LiveRoomAudienceProvinceReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        /// <summary>
        /// This report stops at province level. The city report pairs the same province column with
        /// a city column.
        /// </summary>
        private readonly Prilarix.Data.V3.Column _provinceName;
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
        /// 省份
        /// </summary>
        public Prilarix.Data.V3.Column ProvinceName
        {
            get
            {
                return _provinceName;
                }
        }
    }
}
