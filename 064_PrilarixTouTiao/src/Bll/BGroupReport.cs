using System.Data.SqlClient;
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.TouTiao.Bll
{
	/// <summary>
	/// 汇总报表
	/// </summary>
	public partial class BGroupReport
	{
		/// <summary>
		/// 展示基础表（按天）
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>()
		{
			{"1", new SqlColumn("date", SqlColumnType.Day, false,"日期","日期")},
			{"2", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"3", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"4", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"5", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"6", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"7", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )}
		};

		/// <summary>
		/// 展示基础表（按汇总）
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>()
		{
			{"101", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"102", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"103", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"104", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"105", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"106", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )}
		};


		/// <summary>
		/// 展示地域表（按天）
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> RegionDisplayDayColumn = new Dictionary<string, SqlColumn>()
		{
			{"1", new SqlColumn("date", SqlColumnType.Day, false,"日期","日期")},
			{"2", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"3", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"4", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"5", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"6", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"7", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )},
			{"8", new SqlColumn("province_id", SqlColumnType.Text, false,"省份Id","省份Id" )},
			{"9", new SqlColumn("province", SqlColumnType.Text, false, "省份名称","省份名称" )},
			{"10", new SqlColumn("city_id", SqlColumnType.Text, false, "城市ID","城市ID" )},
			{"11", new SqlColumn("city", SqlColumnType.Text, false, "城市名称","城市名称" )},
			{"12", new SqlColumn("district_id", SqlColumnType.Text, false, "区县ID","区县ID" )},
			{"13", new SqlColumn("district", SqlColumnType.Text, false, "区县名称","区县名称" )}
		};

		/// <summary>
		/// 展示地域表（按天）按省
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> RegionProvDisplayDayColumn = new Dictionary<string, SqlColumn>()
		{
			{"1", new SqlColumn("date", SqlColumnType.Day, false,"日期","日期")},
			{"2", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"3", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"4", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"5", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"6", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"7", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )},
			{"8", new SqlColumn("province_id", SqlColumnType.Text, false,"省份Id","省份Id" )},
			{"9", new SqlColumn("province", SqlColumnType.Text, false, "省份名称","省份名称" )}
		};

		/// <summary>
		/// 展示地域表（按汇总）
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> RegionDisplayStaticColumn = new Dictionary<string, SqlColumn>()
		{
			{"101", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"102", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"103", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"104", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"105", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"106", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )},
			{"107", new SqlColumn("province_id", SqlColumnType.Text, false,"省份Id","省份Id" )},
			{"108", new SqlColumn("province", SqlColumnType.Text, false, "省份名称","省份名称" )},
			{"109", new SqlColumn("city_id", SqlColumnType.Text, false, "城市ID","城市ID" )},
			{"110", new SqlColumn("city", SqlColumnType.Text, false, "城市名称","城市名称" )},
			{"111", new SqlColumn("district_id", SqlColumnType.Text, false, "区县ID","区县ID" )},
			{"112", new SqlColumn("district", SqlColumnType.Text, false, "区县名称","区县名称" )}
		};

		/// <summary>
		/// 展示地域表（按汇总）按省
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> RegionProvDisplayStaticColumn = new Dictionary<string, SqlColumn>()
		{
			{"101", new SqlColumn("wxid", SqlColumnType.Text, false, "微信","微信ID" )},
			{"102", new SqlColumn("weChat", SqlColumnType.Text, false, "微信号","微信号码" )},
			{"103", new SqlColumn("appId", SqlColumnType.Text, false,"App Id","App Id" )},
			{"104", new SqlColumn("appName", SqlColumnType.Text, false, "App名称","应用名称" )},
			{"105", new SqlColumn("creativeId", SqlColumnType.Text, false, "创意ID","创意ID" )},
			{"106", new SqlColumn("creativeName", SqlColumnType.Text, false, "创意名称","创意名称" )},
			{"107", new SqlColumn("province_id", SqlColumnType.Text, false,"省份Id","省份Id" )},
			{"108", new SqlColumn("province", SqlColumnType.Text, false, "省份名称","省份名称" )}
		};
	}
}
