/*
 * Defines three report shapes (by city and region, by hour, and by province and region), each as a
 * TableReport that describes the columns and a TableReportStatis that repeats them and overrides
 * ExecuteSelect. ExecuteSelect reduces the start and end dates with DateTimeHelper.GetDay and
 * stores them with the device in the SelectDate property. It then hands OnSelect the matching
 * HuiChuan table instance, a fixed SqlColumn list taken from that instance and the database index.
 * The queried columns come from the shared HuiChuan instances, not from the statis object's own
 * fields. Each call overwrites SelectDate, so an instance keeps only the range of its latest
 * select.
 */
using Prilarix;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.Data.V3.Huichuan
{
    //推广计划分地域星期统计
    public partial class AccountReportCityRegion : TableReport
    {
        /// <summary>
        /// Adds nothing: apart from the implicit call to the parameterless TableReport constructor,
        /// it sets no column.
        /// </summary>
        public AccountReportCityRegion()
        {
        }

        /// <summary>
        /// Unlike the other columns, Device is an auto-property with a private setter rather than a
        /// NoInlining getter over a readonly field, so only code inside this class can assign it.
        /// </summary>
        public Column Device { get; private set; }
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Prov;
        private readonly Column m_City;
        private readonly Column m_RegionId;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public Column Prov
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Prov;
            }
        }
        /// <summary>
        /// 城市
        /// </summary>
        public Column City
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_City;
            }
        }
        public Column RegionId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RegionId;
            }
        }
    }
    //推广计划分地域星期统计
    public class AccountReportCityRegionStatis : TableReportStatis
    {
        /// <summary>
        /// middlePath is optional and passed unchanged to the TableReportStatis constructor; this
        /// class adds nothing else at construction.
        /// </summary>
        public AccountReportCityRegionStatis(string middlePath = "") : base(middlePath)
        {
        }

        /// <summary>
        /// Device, PlatId and the other columns here repeat AccountReportCityRegion's, but
        /// ExecuteSelect does not use them; it reads the columns from
        /// HuiChuan.AccountReportCityRegion.
        /// </summary>
        public Column Device { get; private set; }
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Prov;
        private readonly Column m_City;
        private readonly Column m_RegionId;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public Column Prov
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Prov;
            }
        }
        /// <summary>
        /// 城市
        /// </summary>
        public Column City
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_City;
            }
        }
        public Column RegionId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RegionId;
            }
        }

        /// <summary>
        /// 查询推广计划数据
        /// </summary>
        /// <param name="device"></param>
        /// <param name="dtStartDate"></param>
        /// <param name="dtEndDate"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // Both bounds go through the same GetDay call; the method does not compare them, so a
            // start later than the end is passed on as given.
            var dayStart = DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = DateTimeHelper.GetDay(dtEndDate);

            // DayLastStart and DayLastEnd copy the current range instead of a separate earlier
            // period: if GetDay turns the inputs into values S and E, the four day fields hold S,
            // E, S, E. This assignment replaces any SelectDate left by an earlier call.
            SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };
            // PlatId is not in this list, so the select covers account, device, province, city and
            // region only; the Column values are accepted as SqlColumn elements.
            SqlColumn[] columns = new SqlColumn[] { HuiChuan.AccountReportCityRegion.AccountId, HuiChuan.AccountReportCityRegion.Device, HuiChuan.AccountReportCityRegion.Prov, HuiChuan.AccountReportCityRegion.City, HuiChuan.AccountReportCityRegion.RegionId };
            // OnSelect runs after SelectDate is assigned and receives the table instance itself
            // along with the columns and dBIndex; its SelectState is returned unchanged.
            return OnSelect(HuiChuan.AccountReportCityRegion, columns, dBIndex);
        }
    }
    //推广计划分小时星期统计
    public class AccountReportHour : TableReport
    {
        /// <summary>
        /// Empty constructor; the hourly report table sets up no column in its own constructor
        /// body.
        /// </summary>
        public AccountReportHour()
        {
        }

        /// <summary>
        /// Device is assignable only inside this class through its private setter; it is still
        /// listed in the hourly select.
        /// </summary>
        public Column Device { get; private set; }

        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Hour;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        // 小时段
        public Column Hour
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Hour;
            }
        }
    }
    // 推广计划分小时统计表
    public class AccountReportHourStatis : TableReportStatis
    {
        /// <summary>
        /// This statis class declares no constructor, so it gets the compiler's implicit public
        /// parameterless one, which calls the base constructor without arguments.
        /// </summary>
        public Column Device { get; private set; }
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Hour;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        // 小时段
        public Column Hour
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Hour;
            }
        }

        /// <summary>
        /// 查询推广计划数据
        /// </summary>
        /// <param name="device"></param>
        /// <param name="dtStartDate"></param>
        /// <param name="dtEndDate"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // Same date handling as the city-region select: start and end are reduced separately
            // by GetDay and stored as they are.
            var dayStart = DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = DateTimeHelper.GetDay(dtEndDate);

            // Stores the device and range on the instance before the query; a second call with
            // another device replaces both.
            SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };
            // Only three columns are requested: account, device and hour; PlatId is left out here
            // too.
            SqlColumn[] columns = new SqlColumn[] { HuiChuan.AccountReportHour.AccountId, HuiChuan.AccountReportHour.Device, HuiChuan.AccountReportHour.Hour };
            // Queries the shared HuiChuan.AccountReportHour table rather than this object's own
            // Hour and AccountId fields.
            return OnSelect(HuiChuan.AccountReportHour, columns, dBIndex);
        }
    }
    //推广计划分省市地域统计
    public class AccountReportProvRegion : TableReport
    {
        /// <summary>
        /// Does nothing beyond the implicit base call.
        /// </summary>
        public AccountReportProvRegion()
        {
        }

        public Column Device { get; private set; }
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Prov;
        /// <summary>
        /// Province and region without City: this is the city-region shape minus its City column.
        /// </summary>
        private readonly Column m_RegionId;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public Column Prov
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Prov;
            }
        }

        public Column RegionId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RegionId;
            }
        }
    }
    //推广计划分省市地域统计
    public class AccountReportProvRegionStatis : TableReportStatis
    {
        /// <summary>
        /// middlePath goes to TableReportStatis unchanged, as in the city-region statis class.
        /// </summary>
        public AccountReportProvRegionStatis(string middlePath = "") : base(middlePath)
        {
        }

        public Column Device { get; private set; }

        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_Prov;
        private readonly Column m_RegionId;

        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public Column Prov
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Prov;
            }
        }

        public Column RegionId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.m_RegionId;
            }
        }

        /// <summary>
        /// 查询推广计划数据
        /// </summary>
        /// <param name="device"></param>
        /// <param name="dtStartDate"></param>
        /// <param name="dtEndDate"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            // GetDay is applied to each bound on its own; no check orders them or limits the span.
            var dayStart = DateTimeHelper.GetDay(dtStartDate);
            var dayEnd = DateTimeHelper.GetDay(dtEndDate);

            // The earlier-period fields again equal DayStart and DayEnd, so SelectDate carries one
            // range twice.
            SelectDate = new MDateInfo()
            {
                Device = device,
                DayStart = dayStart,
                DayEnd = dayEnd,
                DayLastStart = dayStart,
                DayLastEnd = dayEnd
            };
            // Four columns: account, device, province and region, in that order; PlatId is not
            // selected.
            SqlColumn[] columns = new SqlColumn[] { HuiChuan.AccountReportProvRegion.AccountId, HuiChuan.AccountReportProvRegion.Device, HuiChuan.AccountReportProvRegion.Prov, HuiChuan.AccountReportProvRegion.RegionId };
            // Hands the shared province-region table, the column list and dBIndex to OnSelect and
            // returns its SelectState.
            return OnSelect(HuiChuan.AccountReportProvRegion, columns, dBIndex);
        }
    }
}
