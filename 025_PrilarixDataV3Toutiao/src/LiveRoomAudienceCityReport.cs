/*
 * Describes the live-room audience city report as a TableLiveRoomReport subclass. It has account
 * ID, city and province name columns, each read through a getter over a readonly field.
 */
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 直播间-观看用户城市报表
    /// </summary>
    public class LiveRoomAudienceCityReport : TableLiveRoomReport
    {
        private readonly Prilarix.Data.V3.Column _accountId;
        private readonly Prilarix.Data.V3.Column _city;
        /// <summary>
        /// The province name is kept next to the city, so each row carries both levels. The
        /// province audience report holds only the province column.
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
        /// 城市
        /// </summary>
        public Prilarix.Data.V3.Column City
        {
            get
            {
                return _city;
                }
        }
        /// <summary>
        /// 所属省份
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
