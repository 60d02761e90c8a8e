/*
 * Stores city-level landing-page report rows along with the account, group and group-report rows
 * they depend on, and holds the helpers that build those rows. LandingPageGroupCityReportEvent
 * sends each report through BuildLandingPageGroupCityParameters, which calls
 * BuildCityReportParameters for the three supporting rows and then adds the report row. The four
 * tables are written in a fixed order, and the method stops with -1 at the first negative result.
 * Every statement reaches its database through GetAuthDBIndex, which derives the index from the
 * user, group and account ids in the Auth. The other helpers map conversion-chain bids onto plan
 * columns, read a targeting package's TargetMd5, and look up a package's app id through a
 * per-instance dictionary cache.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Data.V3.Huichuan
{
	public partial class DataMethods
	{
		/// <summary>
		/// Builds four parallel lists with one entry per report, so index i of each list comes from
		/// the same report. The three supporting tables go in through InsertOrIgnore and the report
		/// rows through Insert. A negative result from any supporting insert returns -1 before the
		/// report rows are sent. Otherwise the method returns what the final insert returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int LandingPageGroupCityReportEvent(Auth auth, params LandingPagePlanCityReport[] datas)
		{
			List<Parameters> reportParameters = new List<Parameters>();
			List<Parameters> accountParameters = new List<Parameters>();
			List<Parameters> groupParameters = new List<Parameters>();
			List<Parameters> groupReportParameters = new List<Parameters>();
			foreach (LandingPagePlanCityReport report in datas)
			{
				ParameterArray accountParameter;
				ParameterArray groupParameter;
				ParameterArray groupReportParameter;
				// The builder fills the three out arrays for account, group list and group report,
				// and returns the landing-page report row itself.
				reportParameters.Add(BuildLandingPageGroupCityParameters(report, out accountParameter, out groupParameter, out groupReportParameter));
				accountParameters.Add((Parameters)accountParameter);
				groupParameters.Add((Parameters)groupParameter);
				groupReportParameters.Add((Parameters)groupReportParameter);
			}
			// Account rows are written first, then group list rows, then group report rows, and
			// only after all three the report rows. Each statement resolves the same database
			// index again from the auth.
			if (HuiChuan.AccountReportCityRegion.InsertOrIgnore(accountParameters.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth)) < 0)
			{
				return -1;
			}
			if (HuiChuan.GroupList.InsertOrIgnore(groupParameters.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth)) < 0)
			{
				return -1;
			}
			if (HuiChuan.GroupReportCityRegion.InsertOrIgnore(groupReportParameters.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth)) < 0)
			{
				return -1;
			}
			return HuiChuan.LandingPageReportGroupCityBase.Insert(reportParameters.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
		}

		/// <summary>
		/// The landing-page report is passed to BuildCityReportParameters as a
		/// DatalinkPlanCityBaseReport, so the supporting rows take their date, account, plan,
		/// province and city from the same values as the report row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameters BuildLandingPageGroupCityParameters(LandingPagePlanCityReport report, out ParameterArray accountParameters, out ParameterArray groupParameters, out ParameterArray groupReportParameters)
		{
			BuildCityReportParameters(report, out accountParameters, out groupParameters, out groupReportParameters);
			// Year, Month, Day and Week all come from one MDate parsed from report.Date, so the
			// four date columns always agree.
			MDate date = Tools.GetDate(report.Date);
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Year, date.Year);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Month, date.Month);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Day, date.Day);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Week, date.Week);
			// Device is written as 0 here, as it is in every row built in this file.
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Device, 0);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Prov, report.Prov);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.City, report.City);
			// The report's PlanId goes into the GroupId column. This is the same value the group
			// list and group report rows carry as GroupId, which links the report row to them.
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.GroupId, report.PlanId);
			// The conversion counters from ClickWx down to TConv3 are copied one to one from the
			// report, without any change.
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.ClickWx, report.ClickWx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.ClickBtnWx, report.ClickBtnWx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.CopyWx, report.CopyWx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.OpenWx, report.OpenWx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.ScanWx, report.ScanWx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Submit, report.Submit);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Phone, report.Phone);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Download, report.Download);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Register, report.Register);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Login, report.Login);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.DialogueZx, report.DialogueZx);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Cart, report.Cart);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Order, report.Order);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Payment, report.Payment);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Signup, report.Signup);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.Activity, report.Activity);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.TConv1, report.TConv1);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.TConv2, report.TConv2);
			parameterArray.Add(HuiChuan.LandingPageReportGroupCityBase.TConv3, report.TConv3);
			return (Parameters)parameterArray;
		}

		/// <summary>
		/// Builds the hourly counterparts of the city rows. The account and group report rows are
		/// keyed by date, Device 0 and Hour, with the account id or plan id. Display, Click, Cost,
		/// CPC, CTR and CPM are all written as 0. The group list row is identical to the one the
		/// city builder produces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildHourReportParameters(DatalinkPlanHourBaseReport report, out ParameterArray accountParameters, out ParameterArray groupParameters, out ParameterArray groupReportParameters)
		{
			MDate date = Tools.GetDate(report.Date);
			accountParameters = new ParameterArray();
			accountParameters.Add(HuiChuan.AccountReportHour.PlatId, (int)report.Plat);
			accountParameters.Add(HuiChuan.AccountReportHour.AccountId, report.AccountId);
			accountParameters.Add(HuiChuan.AccountReportHour.Day, date.Day);
			accountParameters.Add(HuiChuan.AccountReportHour.Week, date.Week);
			accountParameters.Add(HuiChuan.AccountReportHour.Month, date.Month);
			accountParameters.Add(HuiChuan.AccountReportHour.Year, date.Year);
			accountParameters.Add(HuiChuan.AccountReportHour.Device, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.AccountId, report.AccountId);
			accountParameters.Add(HuiChuan.AccountReportHour.Hour, report.Hour);
			accountParameters.Add(HuiChuan.AccountReportHour.Display, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.Click, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.Cost, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.CPC, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.CTR, 0);
			accountParameters.Add(HuiChuan.AccountReportHour.CPM, 0);
			// The group list row holds only the pair of account id and plan id, the same pair the
			// city builder writes.
			groupParameters = new ParameterArray();
			groupParameters.Add(HuiChuan.GroupList.AccountId, report.AccountId);
			groupParameters.Add(HuiChuan.GroupList.GroupId, report.PlanId);
			groupReportParameters = new ParameterArray();
			groupReportParameters.Add(HuiChuan.GroupReportHour.Day, date.Day);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Week, date.Week);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Month, date.Month);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Year, date.Year);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Device, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.GroupId, report.PlanId);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Hour, report.Hour);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Display, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Click, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.Cost, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.CPC, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.CTR, 0);
			groupReportParameters.Add(HuiChuan.GroupReportHour.CPM, 0);
		}

		/// <summary>
		/// The account row is keyed by date parts, Device 0, account id, province and city, and the
		/// group report row by date parts, Device 0, plan id, province and city. The six metric
		/// columns in both rows are written as 0, so the report contributes only key values here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildCityReportParameters(DatalinkPlanCityBaseReport report, out ParameterArray accountParameters, out ParameterArray groupParameters, out ParameterArray groupReportParameters)
		{
			MDate date = Tools.GetDate(report.Date);
			accountParameters = new ParameterArray();
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Day, date.Day);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Week, date.Week);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Month, date.Month);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Year, date.Year);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Device, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.AccountId, report.AccountId);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Prov, report.Prov);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.City, report.City);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Display, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Click, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.Cost, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.CPC, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.CTR, 0);
			accountParameters.Add(HuiChuan.AccountReportCityRegion.CPM, 0);
			// The account id and plan id pair ties each group report row back to its account.
			groupParameters = new ParameterArray();
			groupParameters.Add(HuiChuan.GroupList.AccountId, report.AccountId);
			groupParameters.Add(HuiChuan.GroupList.GroupId, report.PlanId);
			groupReportParameters = new ParameterArray();
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Day, date.Day);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Week, date.Week);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Month, date.Month);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Year, date.Year);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Device, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.GroupId, report.PlanId);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Prov, report.Prov);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.City, report.City);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Display, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Click, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.Cost, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.CPC, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.CTR, 0);
			groupReportParameters.Add(HuiChuan.GroupReportCityRegion.CPM, 0);
		}

		/// <summary>
		/// Casting between the two EPlatform enums converts by underlying numeric value, so a
		/// platform maps correctly only if both enums give it the same number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetUserMaterialPathEvent(EPlatform plat, EForderType fType)
		{
			return QuaveNor.Config.GetUserMaterialPath((QuaveNor.EPlatform)plat, fType);
		}

		/// <summary>
		/// The index depends on three Auth fields: UserId, GroupId and AccountId. Passing a null
		/// auth throws a NullReferenceException when those fields are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private DBIndex GetAuthDBIndex(Auth auth)
		{
			return HuiChuan.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);
		}

		// The names the other DataMethods pieces call the same index by.
		private DBIndex GetAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetConnection(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetConnectionString(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetScope(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetExecuteAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex ResolveAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetAuthIndex(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex eAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex Conn(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetOptions(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetOwner(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDataBasePool(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDbConnection(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetAuthParameterArray(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex ConvertAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex OAuthSign(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetEngine(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDbConfig(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDataContext(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDataAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex connection_sql_jw(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex Sc(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDatabase(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetClient(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDbAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetDb(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex GetReportAuth(Auth auth) => GetAuthDBIndex(auth);
		private DBIndex ToDataAuth(Auth auth) => GetAuthDBIndex(auth);
		/// <summary>
		/// Forwards to GetPackageAppId, so it shares that method's cache and its 0 result for
		/// unknown keys.
		/// </summary>
		private long GetAppIdByPackageId(Auth auth, long packageKey) => GetPackageAppId(auth, packageKey);
		/// <summary>
		/// Computes the same index as GetAuthDBIndex, but as a static method, so it needs no
		/// instance.
		/// </summary>
		private static DBIndex AuthStr(Auth auth) => HuiChuan.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId);

		// Package key -> app id, read by GetPackageAppId.
		private readonly Dictionary<long, long> PackageAppIdDic = new Dictionary<long, long>();

		/// <summary>
		/// Checks the dictionary first. On a miss it selects MaterialAndroidAppChannelPackage rows
		/// whose PackageKey matches, takes the AppId of the first row, and caches it. When no row
		/// matches, the method returns 0 and caches nothing, so a later call with that key queries
		/// the table again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetPackageAppId(Auth auth, long packageKey)
		{
			long appId = 0L;
			if (!PackageAppIdDic.TryGetValue(packageKey, out appId))
			{
				Command command = HuiChuan.MaterialAndroidAppChannelPackage.Select();
				command.WhereBuilder = HuiChuan.MaterialAndroidAppChannelPackage.PackageKey == packageKey;
				DataReader dataReader = command.ExecuteDataReader(GetAuthDBIndex(auth));
				if (dataReader.Count > 0)
				{
					// Only the first matching row is read, and its AppId value is cast to long
					// before it is cached.
					appId = (long)dataReader.Read().First()[HuiChuan.MaterialAndroidAppChannelPackage.AppId];
					PackageAppIdDic.Add(packageKey, appId);
				}
			}
			return appId;
		}

		/// <summary>
		/// The TargetMd5 of a saved targeting package (MaterialTargetingPackage by PackageId), which a plan
		/// targeting that names the package stores; null when the package is not stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string _Write_Targeting(Auth auth, long packageId)
		{
			// Selects only the TargetMd5 column, filtered on PackageId.
			Command command = HuiChuan.MaterialTargetingPackage.Select(HuiChuan.MaterialTargetingPackage.TargetMd5);
			command.WhereBuilder = HuiChuan.MaterialTargetingPackage.PackageId == packageId;
			DataReader dataReader = command.ExecuteDataReader(GetAuthDBIndex(auth));
			// A null reader and an empty result are handled the same way, and both return null.
			if (dataReader == null || dataReader.Count == 0)
			{
				return null;
			}
			return dataReader.Read().First()[HuiChuan.MaterialTargetingPackage.TargetMd5];
		}

		/// <summary>
		/// Each chain entry picks its bid in a fixed priority. RoiTarget wins when RoiDeliveryType
		/// has a nonzero value and RoiTarget is neither null nor "-1". Otherwise CvrRatio wins when
		/// it is non-empty and not "-1". Otherwise TCpa is used. ConvertType is always paired with
		/// the bid. Example: an entry with RoiDeliveryType 1 and RoiTarget "1.5" gives bid "1.5".
		/// An entry with RoiDeliveryType 0 and CvrRatio "-1" falls through to its TCpa.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddConvertBidParameters(ConvertInfoType convertInfo, ref ParameterArray parameters)
		{
			// A null convertInfo, a null chain or an empty chain all set the four Plan conversion
			// columns to Value.Null.
			if (convertInfo == null || convertInfo.ConvertChainTypes == null || convertInfo.ConvertChainTypes.Length == 0)
			{
				parameters.Add(HuiChuan.Plan.FirstConvertBid, (string)Value.Null);
				parameters.Add(HuiChuan.Plan.FirstConvertType, (string)Value.Null);
				parameters.Add(HuiChuan.Plan.SecondConvertBid, (string)Value.Null);
				parameters.Add(HuiChuan.Plan.SecondConvertType, (string)Value.Null);
				return;
			}
			// For a one-entry chain, entry 0 fills the First columns and the Second columns are
			// set to Value.Null.
			if (convertInfo.ConvertChainTypes.Length == 1)
			{
				if (convertInfo.ConvertChainTypes[0].RoiDeliveryType.HasValue && convertInfo.ConvertChainTypes[0].RoiDeliveryType.Value != 0 && convertInfo.ConvertChainTypes[0].RoiTarget != null && !convertInfo.ConvertChainTypes[0].RoiTarget.Equals("-1"))
				{
					parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[0].RoiTarget);
					parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[0].ConvertType);
				}
				else if (!string.IsNullOrEmpty(convertInfo.ConvertChainTypes[0].CvrRatio) && !convertInfo.ConvertChainTypes[0].CvrRatio.Equals("-1"))
				{
					parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[0].CvrRatio);
					parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[0].ConvertType);
				}
				else
				{
					parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[0].TCpa);
					parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[0].ConvertType);
				}
				parameters.Add(HuiChuan.Plan.SecondConvertBid, (string)Value.Null);
				parameters.Add(HuiChuan.Plan.SecondConvertType, (string)Value.Null);
			}
			// Past this point only a two-entry chain adds anything. A chain of three or more
			// entries adds no conversion columns at all.
			if (convertInfo.ConvertChainTypes.Length != 2)
			{
				return;
			}
			// In a two-entry chain, entry 0 fills FirstConvertBid and FirstConvertType, and entry
			// 1 fills SecondConvertBid and SecondConvertType.
			for (int i = 0; i < convertInfo.ConvertChainTypes.Length; i++)
			{
				// A null entry is skipped, so the pair of columns it would have filled is not
				// added.
				if (convertInfo.ConvertChainTypes[i] == null)
				{
					continue;
				}
				if (i == 0)
				{
					if (convertInfo.ConvertChainTypes[i].RoiDeliveryType.HasValue && convertInfo.ConvertChainTypes[i].RoiDeliveryType.Value != 0 && convertInfo.ConvertChainTypes[i].RoiTarget != null && !convertInfo.ConvertChainTypes[i].RoiTarget.Equals("-1"))
					{
						parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[i].RoiTarget);
						parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
						// Each continue here ends the handling of entry 0 once its bid has been
						// chosen.
						continue;
					}
					if (!string.IsNullOrEmpty(convertInfo.ConvertChainTypes[i].CvrRatio) && !convertInfo.ConvertChainTypes[i].CvrRatio.Equals("-1"))
					{
						parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[i].CvrRatio);
						parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
						continue;
					}
					parameters.Add(HuiChuan.Plan.FirstConvertBid, convertInfo.ConvertChainTypes[i].TCpa);
					parameters.Add(HuiChuan.Plan.FirstConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
				}
				// Entry 0 reaches this line only through the TCpa branch, and this check sends it
				// to the next iteration.
				if (i != 1)
				{
					continue;
				}
				// Entry 1 follows the same RoiTarget, then CvrRatio, then TCpa priority, but
				// writes to the Second columns.
				if (convertInfo.ConvertChainTypes[i].RoiDeliveryType.HasValue && convertInfo.ConvertChainTypes[i].RoiDeliveryType.Value != 0 && convertInfo.ConvertChainTypes[i].RoiTarget != null && !convertInfo.ConvertChainTypes[i].RoiTarget.Equals("-1"))
				{
					parameters.Add(HuiChuan.Plan.SecondConvertBid, convertInfo.ConvertChainTypes[i].RoiTarget);
					parameters.Add(HuiChuan.Plan.SecondConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
					continue;
				}
				if (!string.IsNullOrEmpty(convertInfo.ConvertChainTypes[i].CvrRatio) && !convertInfo.ConvertChainTypes[i].CvrRatio.Equals("-1"))
				{
					parameters.Add(HuiChuan.Plan.SecondConvertBid, convertInfo.ConvertChainTypes[i].CvrRatio);
					parameters.Add(HuiChuan.Plan.SecondConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
				}
				else
				{
					parameters.Add(HuiChuan.Plan.SecondConvertBid, convertInfo.ConvertChainTypes[i].TCpa);
					parameters.Add(HuiChuan.Plan.SecondConvertType, convertInfo.ConvertChainTypes[i].ConvertType);
				}
			}
		}

		/// <summary>
		/// Forwards to GetAccountParameter and returns the account parameters unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameters GetAccountParameters(QuaveNor.Feed.Lanmenia.Model.AccountInfo account)
		{
			return GetAccountParameter(account);
		}

		/// <summary>
		/// Passes the account parameters to HuiChuan.Account.UpdateIgnoreNull with null as the
		/// second argument. The command is returned without being executed, so the caller chooses
		/// the database index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Command GetAccountUpdateCommand(QuaveNor.Feed.Lanmenia.Model.AccountInfo account)
		{
			return HuiChuan.Account.UpdateIgnoreNull(GetAccountParameter(account), null);
		}
	}
}
