/*
 * Wraps a targeting-package selector. GetValue turns the selected package into a full Targeting by
 * loading the stored package row, and SetValue pushes a package id and conversion filter back into
 * the selector. SetAccountID stores the account id that the lookup uses and forwards it, with the
 * objective type and optimisation target, to the selector. It needs to run before GetValue has a
 * package to load; until then the lookup uses 0. CollpasedConvertFilter forwards the filter's
 * visibility flag to the selector.
 */
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// TargetPackageControl.xaml 的交互逻辑
	/// </summary>
	public partial class TargetPackageControl : UserControlPopup, IResultFilter<Targeting>
	{
		/// <summary>
		/// Set only by SetAccountID and read by GetValue's package lookup; it stays 0 until
		/// SetAccountID is called.
		/// </summary>
		private long accountID;
		private Result<Targeting> result = new Result<Targeting>();

		public Result<Targeting> Result { get => result; private set => result = value; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TargetPackageControl()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Result<Targeting> GetValue()
		{
			try
			{
				Targeting data = new Targeting();

				var tarData = TargetPackage.GetValue();
				// A selector failure is returned as is, with its failures; only success continues
				// below.
				if (tarData.State == EResultState.Success)
				{
					data.TargetingPackageId = tarData.Data.packId;
					data.ConvertFilter = tarData.Data.ConvertFilter;
					// Without a package id, only packId and ConvertFilter are filled, and success
					// is returned.
					if (data.TargetingPackageId != null)
					{
						// Loads the stored targeting for this account and package, naming each
						// column to return, and takes the first row. The fields below are read
						// from that row by the same column keys.
						var dr = BPlan.SelectTarPackage(accountID, MyConvert.ToLong(data.TargetingPackageId), PlanTargeting.TargetMd5, MaterialTargeting.TargetMd5,
							MaterialTargeting.Age, MaterialTargeting.AllRegion, MaterialTargeting.App, MaterialTargeting.Appcategory,
							MaterialTargeting.AutoExpand, MaterialTargeting.ConvertFilter, MaterialTargeting.Gender, MaterialTargeting.IntelliTargeting,
							MaterialTargeting.Interest, MaterialTargeting.NetworkEnv, MaterialTargeting.ObjectiveType, MaterialTargeting.OptTarget,
							MaterialTargeting.Platform, MaterialTargeting.Region, MaterialTargeting.Url, MaterialTargeting.Word, MaterialTargeting.Audiences,
							MaterialTargetingPackage.PackageId, MaterialTargetingPackage.Name, MaterialTargetingPackage.TargetMd5, MaterialTargeting.AudienceTargeting).Read().FirstOrDefault();
						data.Age = dr[MaterialTargeting.Age].ToString();
						// Integer columns are read as strings and converted with MyConvert.ToInt
						// before the enum cast. List columns hold JSON arrays and are
						// deserialized.
						data.AllRegion = (ERegionType)MyConvert.ToInt((string)dr[MaterialTargeting.AllRegion]);
						data.Region = (int[])MyJson.Deserialize<int[]>((string)dr[MaterialTargeting.Region]);
						// When the region JSON deserializes to null, AllRegion is forced to
						// ERegionType.AllRegion whatever the stored value was.
						if (data.Region == null) data.AllRegion = ERegionType.AllRegion;
							
						data.App = MyJson.Deserialize<string[]>((string)dr[MaterialTargeting.App]);
						data.Appcategory = MyJson.Deserialize<long[]>((string)dr[MaterialTargeting.Appcategory]);
						data.AutoExpand = (EAutoExpand)(MyConvert.ToInt((string)dr[MaterialTargeting.AutoExpand]));
						// This overwrites the ConvertFilter copied from the selector with the
						// stored value.
						data.ConvertFilter = (EConvertFilter)(MyConvert.ToInt((string)dr[MaterialTargeting.ConvertFilter]));
						data.Gender = (EGender)MyConvert.ToInt((string)dr[MaterialTargeting.Gender]);
						data.IntelliTargeting = (EIntelliTargeting)(MyConvert.ToInt((string)dr[MaterialTargeting.IntelliTargeting]));
						data.Interest = MyJson.Deserialize<int[]>((string)dr[MaterialTargeting.Interest]);
						data.NetworkEnv = dr[MaterialTargeting.NetworkEnv].ToString();
						// An empty NetworkEnv column defaults to the four network types listed
						// here.
						if(String.IsNullOrEmpty(data.NetworkEnv))
							data.NetworkEnv = "WIFI,4G,3G,2G";
						data.ObjectiveType = (EObjectiveType)(MyConvert.ToInt((string)dr[MaterialTargeting.ObjectiveType]));
						data.OptTarget = (EOptTarget)MyConvert.ToInt((string)dr[MaterialTargeting.OptTarget]);
						data.Platform = dr[MaterialTargeting.Platform].ToString();
						data.Url = MyJson.Deserialize<string[]>((string)dr[MaterialTargeting.Url]);
						data.Word = MyJson.Deserialize<string[]>((string)dr[MaterialTargeting.Word]);
						data.Audiences = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.AudienceType[]>((string)dr[MaterialTargeting.Audiences]);
						data.AudienceTargeting = (EAudienceTargeting)MyConvert.ToInt((string)dr[MaterialTargeting.AudienceTargeting]);
						data.Name = (string)dr[MaterialTargetingPackage.Name];
					}
					return Result.Success(data);
				} else return Result.Fail(tarData.Fails);
			} catch(Exception ex)
			{
				// Exceptions, including failed casts or bad JSON from the row, are logged and
				// returned as a failure carrying the message.
				Logger.Log.Error("创建广告目标控制组件访问数据发生错误！", ex);
				return Result.Fail(ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(Targeting data)
		{
			var targeting = data;
			// With no package id, the selector is reset to 0.
			if(data.TargetingPackageId == null)
			{
				TargetPackage.SetValue(0);
			}
			else TargetPackage.SetValue((long)data.TargetingPackageId);
			// A null ConvertFilter sets the selector's filter child to 0; otherwise it gets the
			// stored enum value.
			if (targeting.ConvertFilter == null) TargetPackage.ConvertFilter.SetValue(0);
			else TargetPackage.ConvertFilter.SetValue((EConvertFilter)targeting.ConvertFilter);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccountID(long aAccID, EObjectiveType aObjectiveType, EOptTarget aOptTarget)
		{
			accountID = aAccID;
			TargetPackage.SetAccountID(aAccID, aObjectiveType, aOptTarget);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CollpasedConvertFilter(bool aValue)
		{
			TargetPackage.SetConvertFilterVisiblity(aValue);
		}
	}
}
