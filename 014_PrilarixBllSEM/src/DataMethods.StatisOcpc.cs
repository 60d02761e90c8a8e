/*
 * Combines report rows for devices 1 and 2 into new Device 0 rows, separately for three report
 * tables. Each method runs one insert-select inside the database: it turns the start and end dates
 * into day keys and picks rows in that inclusive range whose Device is 1 or 2. It groups those
 * rows by the table's entity ids and date parts, sums the counters, and recomputes CPC, CTR and
 * CPM from the sums. The grouped rows are written back into the same table they were read from.
 * Each method returns the ExecuteNonQuery result, or 0 without running a query when the account
 * fails the method's platform check.
 */
namespace Prilarix.BllSEM
{
	using System;
	using System.Data;

	using Prilarix.Data.V3;

	/// <summary>
	/// 数据处理,顶级数据处理请使用此类
	/// </summary>
	public partial class DataMethods
	{
		/// <summary>
		/// 统计OCPC数据
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int StatisOcpc(SDK.Auth auth, DateTime startDate, DateTime endDate)
		{
			// Any account whose Plat is not BAIDU returns 0 without querying, which is the same
			// value as a run that inserted no rows, so the result alone cannot tell the two cases
			// apart.
			if ((Common.EPlatform)auth.Plat != Common.EPlatform.BAIDU) return 0;

			// Both bounds become day keys that the filter below compares with >= and <=, so the
			// start day and the end day are both included; when startDate falls after endDate the
			// range matches nothing and no rows are inserted.
			int sday = Common.DateTimeHelper.GetDay(startDate);
			int eday = Common.DateTimeHelper.GetDay(endDate);

			// The select list is positional: each entry feeds the insert column at the same index
			// in the InsertSelect list below, and the literal 0 lands in Device, so every total
			// row is stored as Device 0. CPC, CTR and CPM are recomputed from the group sums
			// rather than added up from stored per-row ratios. For example, a group with Cost 50,
			// Click 20 and Display 1000 gets CPC 50/20 = 2.5, CTR 20*100/1000 = 2 and CPM
			// 50/1000*1000 = 50. Adding or moving a column means changing both lists at the same
			// position.
			var cmd = ReportTables.OcpcReport.Select(
				Column.ToValue(0),
				ReportTables.OcpcReport.TargetPackageId,
				ReportTables.OcpcReport.Year,
				ReportTables.OcpcReport.Month,
				ReportTables.OcpcReport.Day,
				ReportTables.OcpcReport.Week,
				ReportTables.OcpcReport.Display.SUM(),
				ReportTables.OcpcReport.Click.SUM(),
				ReportTables.OcpcReport.Cost.SUM(),
				Column.To(Column.ToRound(ReportTables.OcpcReport.Cost.SUM()) / ReportTables.OcpcReport.Click.SUM()),
				Column.To(Column.ToRound(ReportTables.OcpcReport.Click.SUM()) * Column.ToValue(100) / ReportTables.OcpcReport.Display.SUM()),
				Column.To(Column.ToRound(ReportTables.OcpcReport.Cost.SUM()) / ReportTables.OcpcReport.Display.SUM() * Column.ToValue(1000)),
				// 展现量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail1.SUM(),
				// 转o商桥（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail19.SUM(),
				// 进店量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail17.SUM(),
				// 上门量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail18.SUM(),
				// 意向进店(不转O)（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail43.SUM(),
				// 非o预约总量(包含电话、表单预约量)（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail51.SUM(),
				// 点击量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail5.SUM(),
				// 近期常联系十个以内(联系次数大于等于1)(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail16.SUM(),
				// 意向沟通量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail3.SUM(),
				// OCPC转化量（老转化类型）（出价类型自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail2.SUM(),
				// 留资转化数（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail30.SUM(),
				// 进店目标自动出价
				ReportTables.OcpcReport.OcpcConversionsDetail35.SUM(),
				// 留资ocpc出价
				ReportTables.OcpcReport.OcpcConversionsDetail32.SUM(),
				// OCPC弹窗表单提交量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail7.SUM(),
				// OCPC转化量（新转化类型）
				ReportTables.OcpcReport.OcpcConversionsDetail10.SUM(),
				// 咨询+预约量（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail20.SUM(),
				// OCPC咨询量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail6.SUM(),
				// 电话+表单咨询(ocpc咨询量等于5)（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail50.SUM(),
				// 近期电话联系范围内的点击量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail41.SUM(),
				// 近期表单联系范围内的点击量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail42.SUM(),
				// OCPC电话咨询量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail8.SUM(),
				// 进店目标(RPA)
				ReportTables.OcpcReport.OcpcConversionsDetail31.SUM(),
				// 近期互动(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail33.SUM(),
				// 有展现价值近期3天访问未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail12.SUM(),
				// 点击价值人群（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail34.SUM(),
				// 有点击价值近期3天访问未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail36.SUM(),
				// OCPC对话量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail40.SUM(),
				// 近期点击过**平台的访问（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail15.SUM(),
				// 转换组合目标为意向沟通(4-9)（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail9.SUM(),
				// 近期点击1天未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail14.SUM(),
				// 近期访问过竞品人群（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail27.SUM(),
				// OCPC获取售卡电话（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail4.SUM(),
				// 电话+表单进店（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail25.SUM(),
				// 近期展现1天未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail26.SUM(),
				// 近期表单咨询量等于1(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail52.SUM(),
				// 进店目标(CRM)
				ReportTables.OcpcReport.OcpcConversionsDetail28.SUM(),
				// 意向沟通量
				ReportTables.OcpcReport.OcpcConversionsDetail49.SUM(),
				// 计划设置状态
				ReportTables.OcpcReport.PackPlanNameStatus,
				// 优化目标等级
				ReportTables.OcpcReport.OCPCLevel,
				// ocpc出价方式
				ReportTables.OcpcReport.OCPCBidType,
				// 流量类型
				ReportTables.OcpcReport.OCPCConf,
				// 转化类型
				ReportTables.OcpcReport.ConvertType,
				// 过滤后的转化数加和
				ReportTables.OcpcReport.FilteredConversionsSum.SUM(),
				// 价格
				ReportTables.OcpcReport.TransPrice
				);

			// The filter keeps only rows inside the day range whose Device is 1 or 2. This leaves
			// out the Device 0 rows that earlier runs wrote into this same table, so a rerun does
			// not fold old totals into the new sums.
			cmd.WhereBuilder =
				ReportTables.OcpcReport.Day >= sday &
				ReportTables.OcpcReport.Day <= eday &
				ReportTables.OcpcReport.Device == new Value[]{1, 2}
				;

			// Each output row covers one TargetPackageId on one Day, so devices 1 and 2 for that
			// package and day merge into one row. Year, Month and Week are grouped as well, so
			// they can be selected unaggregated next to Day.
			cmd.Group = new GroupBy(ReportTables.OcpcReport.TargetPackageId, ReportTables.OcpcReport.Day,
				ReportTables.OcpcReport.Year, ReportTables.OcpcReport.Month, ReportTables.OcpcReport.Week);

            // The grouped rows are inserted into OcpcReport, the same table the select reads. The
            // statement runs on the database that GetDbIndex returns for this auth, and the method
            // returns whatever count ExecuteNonQuery gives back.
            return ReportTables.OcpcReport.InsertSelect(
				new SqlColumn[] { 
				ReportTables.OcpcReport.Device, 
				ReportTables.OcpcReport.TargetPackageId,
				ReportTables.OcpcReport.Year,
				ReportTables.OcpcReport.Month,
				ReportTables.OcpcReport.Day,
				ReportTables.OcpcReport.Week,
				ReportTables.OcpcReport.Display,
				ReportTables.OcpcReport.Click,
				ReportTables.OcpcReport.Cost,
				ReportTables.OcpcReport.CPC,
				ReportTables.OcpcReport.CTR,
				ReportTables.OcpcReport.CPM,
				// 展现量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail1,
				// 转o商桥（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail19,
				// 进店量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail17,
				// 上门量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail18,
				// 意向进店(不转O)（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail43,
				// 非o预约总量(包含电话、表单预约量)（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail51,
				// 点击量（自动出价 ）
				ReportTables.OcpcReport.OcpcConversionsDetail5,
				// 近期常联系十个以内(联系次数大于等于1)(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail16,
				// 意向沟通量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail3,
				// OCPC转化量（老转化类型）（出价类型自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail2,
				// 留资转化数（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail30,
				// 进店目标自动出价
				ReportTables.OcpcReport.OcpcConversionsDetail35,
				// 留资ocpc出价
				ReportTables.OcpcReport.OcpcConversionsDetail32,
				// OCPC弹窗表单提交量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail7,
				// OCPC转化量（新转化类型）
				ReportTables.OcpcReport.OcpcConversionsDetail10,
				// 咨询+预约量（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail20,
				// OCPC咨询量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail6,
				// 电话+表单咨询(ocpc咨询量等于5)（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail50,
				// 近期电话联系范围内的点击量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail41,
				// 近期表单联系范围内的点击量（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail42,
				// OCPC电话咨询量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail8,
				// 进店目标(RPA)
				ReportTables.OcpcReport.OcpcConversionsDetail31,
				// 近期互动 (意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail33,
				// 有展现价值近期3天访问未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail12,
				// 点击价值人群（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail34,
				// 有点击价值近期3天访问未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail36,
				// OCPC对话量（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail40,
				// 近期点击过**平台的访问（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail15,
				// 转换组合目标为意向沟通(4-9)（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail9,
				// 近期点击1天未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail14,
				// 近期访问过竞品人群（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail27,
				// OCPC获取售卡电话（老转化类型）（预约加速自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail4,
				// 电话+表单进店（意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail25,
				// 近期展现1天未转化(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail26,
				// 近期表单咨询量等于1(意向沟通自动出价）
				ReportTables.OcpcReport.OcpcConversionsDetail52,
				// 进店目标(CRM)
				ReportTables.OcpcReport.OcpcConversionsDetail28,
				// 意向沟通量
				ReportTables.OcpcReport.OcpcConversionsDetail49,
				// 计划设置状态
				ReportTables.OcpcReport.PackPlanNameStatus,
				// 优化目标等级
				ReportTables.OcpcReport.OCPCLevel,
				// ocpc出价方式
				ReportTables.OcpcReport.OCPCBidType,
				// 流量类型
				ReportTables.OcpcReport.OCPCConf,
				// 转化类型
				ReportTables.OcpcReport.ConvertType,
				// 过滤后的转化数加和
				ReportTables.OcpcReport.FilteredConversionsSum,
				// 价格
				ReportTables.OcpcReport.TransPrice
				}, cmd).ExecuteNonQuery(GetDbIndex(auth));
		}

		/// <summary>
		/// 统计OCPC数据
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int StatisOcpcs(SDK.Auth auth, DateTime startDate, DateTime endDate)
		{
			// This method handles only SOUGOU accounts and returns 0 for every other platform,
			// mirroring the BAIDU-only check in StatisOcpc.
			if ((Common.EPlatform)auth.Plat != Common.EPlatform.SOUGOU) return 0;

			// The day keys bound the range inclusively on both ends, the same way as in
			// StatisOcpc.
			int sday = Common.DateTimeHelper.GetDay(startDate);
			int eday = Common.DateTimeHelper.GetDay(endDate);

			// This select has the date parts in Year, Month, Week, Day order and two id keys,
			// OcpcId and PlanId; the insert list below repeats exactly that order. Converts and
			// FactConverts are summed alongside display, click and cost, and they only reach their
			// own columns while the two lists stay aligned. The three ratios follow the same
			// sum-then-divide scheme as StatisOcpc. The literal 0 again becomes the Device value
			// of each total row.
			var cmd = ReportTables.OcpcsReport.Select(
				Column.ToValue(0),
				ReportTables.OcpcsReport.Year,
				ReportTables.OcpcsReport.Month,
				ReportTables.OcpcsReport.Week,
				ReportTables.OcpcsReport.Day,
				ReportTables.OcpcsReport.OcpcId,
				ReportTables.OcpcsReport.PlanId,
				ReportTables.OcpcsReport.Converts.SUM(),
				ReportTables.OcpcsReport.FactConverts.SUM(),
				ReportTables.OcpcsReport.Display.SUM(),
				ReportTables.OcpcsReport.Click.SUM(),
				ReportTables.OcpcsReport.Cost.SUM(),
				Column.To(Column.ToRound(ReportTables.OcpcsReport.Cost.SUM()) / ReportTables.OcpcsReport.Click.SUM()),
				Column.To(Column.ToRound(ReportTables.OcpcsReport.Click.SUM()) * Column.ToValue(100) / ReportTables.OcpcsReport.Display.SUM()),
				Column.To(Column.ToRound(ReportTables.OcpcsReport.Cost.SUM()) / ReportTables.OcpcsReport.Display.SUM() * Column.ToValue(1000)),
				ReportTables.OcpcsReport.OcpcStage,
				ReportTables.OcpcsReport.OcpcStageName,
				ReportTables.OcpcsReport.OcpcRemark,
				ReportTables.OcpcsReport.OcpcRemarkName,
				ReportTables.OcpcsReport.Type,
				ReportTables.OcpcsReport.OcpcDataSourceName,
				ReportTables.OcpcsReport.OcpcDataSource,
				ReportTables.OcpcsReport.OcpcExtUrl
				);

			// The filter is the same as in StatisOcpc: the inclusive day range and Device 1 or 2,
			// which keeps earlier Device 0 totals out of the sums.
			cmd.WhereBuilder =
				ReportTables.OcpcsReport.Day >= sday &
				ReportTables.OcpcsReport.Day <= eday &
				ReportTables.OcpcsReport.Device == new Value[]{1, 2}
				;

			// Groups by OcpcId and PlanId together per day. Two plans under one OcpcId on the same
			// day therefore stay as two output rows, while devices 1 and 2 of a single plan are
			// merged.
			cmd.Group = new GroupBy(ReportTables.OcpcsReport.OcpcId, ReportTables.OcpcsReport.PlanId, ReportTables.OcpcsReport.Day,
				ReportTables.OcpcsReport.Year, ReportTables.OcpcsReport.Month, ReportTables.OcpcsReport.Week);

			// The totals are written back into OcpcsReport on the database chosen by GetDbIndex
			// for this auth, and ExecuteNonQuery's result is returned.
			return ReportTables.OcpcsReport.InsertSelect(
				new SqlColumn[] { 
				ReportTables.OcpcsReport.Device, 
				ReportTables.OcpcsReport.Year,
				ReportTables.OcpcsReport.Month,
				ReportTables.OcpcsReport.Week,
				ReportTables.OcpcsReport.Day,
				ReportTables.OcpcsReport.OcpcId,
				ReportTables.OcpcsReport.PlanId,
				ReportTables.OcpcsReport.Converts,
				ReportTables.OcpcsReport.FactConverts,
				ReportTables.OcpcsReport.Display,
				ReportTables.OcpcsReport.Click,
				ReportTables.OcpcsReport.Cost,
				ReportTables.OcpcsReport.CPC,
				ReportTables.OcpcsReport.CTR,
				ReportTables.OcpcsReport.CPM,
				ReportTables.OcpcsReport.OcpcStage,
				ReportTables.OcpcsReport.OcpcStageName,
				ReportTables.OcpcsReport.OcpcRemark,
				ReportTables.OcpcsReport.OcpcRemarkName,
				ReportTables.OcpcsReport.Type,
				ReportTables.OcpcsReport.OcpcDataSourceName,
				ReportTables.OcpcsReport.OcpcDataSource,
				ReportTables.OcpcsReport.OcpcExtUrl
				}, cmd).ExecuteNonQuery(GetDbIndex(auth));
		}

		/// <summary>
		/// 统计模板创意数据
		/// </summary>
		/// <param name="auth"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int StatisTemplateIdea(SDK.Auth auth, DateTime startDate, DateTime endDate)
		{
			// Unlike the OCPC methods, which each check for one platform, this one runs for any
			// Plat that SDK.ReportManager.IsSearch accepts and returns 0 otherwise.
			if (!SDK.ReportManager.IsSearch(auth.Plat)) return 0;
			// The day keys are inclusive at both ends; when startDate is later than endDate
			// nothing matches and nothing is inserted.
			int sday = Common.DateTimeHelper.GetDay(startDate);
			int eday = Common.DateTimeHelper.GetDay(endDate);

			// Selects IdeaId followed by Year, Month, Day and Week, matching the insert list
			// position by position, with 0 in the Device slot. CPM here multiplies the summed cost
			// by 1000 before dividing by the summed display, the reverse of the order used in the
			// two OCPC methods. With cost 50 and display 1000, both orders give 50.
			var cmd = ReportTables.TemplateReport.Select(Column.ToValue(0),
				ReportTables.TemplateReport.IdeaId,
				ReportTables.TemplateReport.Year,
				ReportTables.TemplateReport.Month,
				ReportTables.TemplateReport.Day,
				ReportTables.TemplateReport.Week,
				ReportTables.TemplateReport.Display.SUM(),
				ReportTables.TemplateReport.Click.SUM(),
				ReportTables.TemplateReport.Cost.SUM(),
				Column.To(Column.ToRound(ReportTables.TemplateReport.Cost.SUM()) / ReportTables.TemplateReport.Click.SUM()),
				Column.To(Column.ToRound(ReportTables.TemplateReport.Click.SUM()) * Column.ToValue(100) / ReportTables.TemplateReport.Display.SUM()),
				Column.To(Column.ToRound(ReportTables.TemplateReport.Cost.SUM()) * Column.ToValue(1000) / ReportTables.TemplateReport.Display.SUM()));

            // Uses the same inclusive day range and Device 1 or 2 filter, so earlier Device 0
            // total rows are not counted again.
            cmd.WhereBuilder = ReportTables.TemplateReport.Day >= sday &
                ReportTables.TemplateReport.Day <= eday &
                ReportTables.TemplateReport.Device ==new Value[]{1, 2}
                ;

            // Makes one output row per IdeaId per Day. Listing Day first changes nothing about
            // which rows are combined, because grouping depends only on the set of key columns.
            cmd.Group = new GroupBy(ReportTables.TemplateReport.Day, ReportTables.TemplateReport.IdeaId, ReportTables.TemplateReport.Year, ReportTables.TemplateReport.Month, ReportTables.TemplateReport.Week);

			// Inserts the totals into TemplateReport itself, on the database returned by
			// GetDbIndex for this auth, and returns ExecuteNonQuery's count.
			return ReportTables.TemplateReport.InsertSelect(new SqlColumn[] { 
				ReportTables.TemplateReport.Device, 
				ReportTables.TemplateReport.IdeaId,
				ReportTables.TemplateReport.Year,
				ReportTables.TemplateReport.Month,
				ReportTables.TemplateReport.Day,
				ReportTables.TemplateReport.Week,
				ReportTables.TemplateReport.Display,
				ReportTables.TemplateReport.Click,
				ReportTables.TemplateReport.Cost,
				ReportTables.TemplateReport.CPC,
				ReportTables.TemplateReport.CTR,
				ReportTables.TemplateReport.CPM
				}, cmd).ExecuteNonQuery(GetDbIndex(auth));
		}
	}
}
