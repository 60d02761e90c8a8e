/*
 * Builds a Targeting from a set of child targeting editors and loads one back into them. GetValue
 * reads each child in a fixed order and stops at the first child whose result is not Success,
 * returning that child's failures. SetValue does the reverse, splitting a Targeting into the
 * shapes each child accepts. SetAccID hands the account id to the children that take one, and
 * ShowConvertFilter shows or hides the conversion-filter group. ResultFilter is the popup
 * override, and it simply returns GetValue's result.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// TargetCreateControl.xaml 的交互逻辑
	/// </summary>
	public partial class TargetCreateControl : UserControlPopup, IResultFilter<Targeting>
	{
		/// <summary>
		/// Backing field for Result, created at construction so Result starts non-null.
		/// </summary>
		private Result<Targeting> result = new Result<Targeting>();

		public Result<Targeting> Result { get => result; private set => result = value; }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TargetCreateControl()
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
				// Audiences is read only while its group box is Visible; otherwise data.Audiences
				// and data.AudienceTargeting keep whatever a new Targeting holds.
				if(JwGroupBox_Audiences.Visibility == System.Windows.Visibility.Visible)
				{
					var audiences = Audiences.GetValue();
					if (audiences.State != EResultState.Success) return Result.Fail(audiences.Fails);
					data.Audiences = audiences.Data.Audiences;
					data.AudienceTargeting = audiences.Data.AudienceTargeting;
				}
				var regions = Regions.GetValue();
				if (regions.State != EResultState.Success) return Result.Fail(regions.Fails);
				var regionData = regions.Data;
				data.Region = regionData.Region;
				data.AllRegion = regionData.AllRegion;
				// The region-people enum is stored as its integer text. SetValue maps it back only
				// by testing for "0", so the two stay in step only while Common is the value that
				// converts to 0.
				if (regionData.RegionPeople != null)
					data.RegionPeople = ((int)regionData.RegionPeople).ToString();
				var age = Age.GetValue();
				if (age.State != EResultState.Success) return Result.Fail(age.Fails);
				data.Age = age.Data;
				var gender = Gender.GetValue();
				if (gender.State != EResultState.Success) return Result.Fail(gender.Fails);
				// Gender.Data is cast to a nullable EGender; SetValue sends -1 to this child when
				// Gender is null.
				data.Gender = (EGender?)gender.Data;
				var platform = Platform.GetValue();
				if (platform.State != EResultState.Success) return Result.Fail(platform.Fails);
				data.Platform = platform.Data;
				var network = Network.GetValue();
				if (network.State != EResultState.Success) return Result.Fail(network.Fails);
				data.NetworkEnv = network.Data;
				var interest = Interest.GetValue();
				if (interest.State != EResultState.Success) return Result.Fail(interest.Fails);
				data.Interest = interest.Data;
				var word = Keyword.GetValue();
				if (word.State != EResultState.Success) return Result.Fail(word.Fails);
				data.Word = word.Data;
				// Only the Id of each selected item is kept. An empty selection yields an empty
				// array, not null.
				var umInterests = new List<long>();
				var umInterest = UmInterest.GetValue();
				if (umInterest.State != EResultState.Success) return Result.Fail(umInterest.Fails);
				foreach(var ui in umInterest.Data)
				{
					umInterests.Add(ui.Id);
				}
				data.Uminterest = umInterests.ToArray();
				var url = Url.GetValue();
				if (url.State != EResultState.Success) return Result.Fail(url.Fails);
				data.Url = url.Data;
				var app = App.GetValue();
				if (app.State != EResultState.Success) return Result.Fail(app.Fails);
				// A null app result leaves both App and Appcategory null; otherwise both come from
				// the same object.
				if(app.Data == null)
				{
					data.App = null;
					data.Appcategory = null;
				} else
				{
					data.App = app.Data.App;
					data.Appcategory = app.Data.Appcategory;
				}
				var convert = ConvertFilter.GetValue();
				if (convert.State != EResultState.Success) return Result.Fail(convert.Fails);
				data.ConvertFilter = convert.Data;
				// Only an explicit false gives 0; any other state of the switch gives 1.
				if (MyJwButtonSwitch.IsChecked == false)
					data.AutoTargeting = 0;
				else data.AutoTargeting = 1;
				return Result.Success(data);
			}catch(Exception ex)
			{
				// Any exception while reading the children is logged and turned into a failure
				// that carries only its message, so it never reaches the caller as an exception.
				Logger.Log.Error("创建广告目标可控制组件访问数据发生错误！", ex);
				return Result.Fail(ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetValue(Targeting data)
		{
			var targeting = data;

			// Audiences takes a TargetAudiencesData wrapper, so the two audience fields are copied
			// into a new one.
			var audiences = new TargetAudiencesData();
			audiences.Audiences = targeting.Audiences;
			audiences.AudienceTargeting = targeting.AudienceTargeting;
			Audiences.SetValue(audiences);

			var regions = new TargetRegionData();
			regions.Region = targeting.Region;
			regions.AllRegion = targeting.AllRegion;
			// Null or empty means no distinction and stays null; only the exact string "0" maps
			// to Common, and any other value maps to Residence.
			regions.RegionPeople = string.IsNullOrEmpty(targeting.RegionPeople) ? null
				: targeting.RegionPeople == "0" ? ERegionPeople.Common : ERegionPeople.Residence;

			Regions.SetValue(regions);
			Age.SetValue(targeting.Age);
			// A null gender is sent to the child as -1; otherwise the child gets the enum's
			// integer value.
			if (targeting.Gender == null)  Gender.SetValue(-1);
				else Gender.SetValue((int)targeting.Gender);
			Platform.SetValue(targeting.Platform);
			Network.SetValue(targeting.NetworkEnv);
			Interest.SetValue(targeting.Interest);
			Keyword.SetValue(targeting.Word);
			// The group box key depends on whether any ids exist: no ids (null or empty) selects
			// "不限制", any ids select "定向偏好". The ids are then passed on unchanged.
			if (data.Uminterest == null || data.Uminterest.Length == 0)
				UmInterest_GroupBox.SetSelectedByKey("不限制");
			else UmInterest_GroupBox.SetSelectedByKey("定向偏好");
			UmInterest.SetValue(data.Uminterest);
			Url.SetValue(targeting.Url);

			var app = new TargetAppData();
			app.App = targeting.App;
			app.Appcategory = targeting.Appcategory;
			App.SetValue(app);

			if (targeting.ConvertFilter == null) ConvertFilter.SetValue(0);
				else ConvertFilter.SetValue((EConvertFilter)targeting.ConvertFilter);
			// Only AutoTargeting 0 unchecks the switch; any other value checks it, matching
			// GetValue's 0/1 mapping.
			if (targeting.AutoTargeting == 0)
				MyJwButtonSwitch.IsChecked = false;
			else MyJwButtonSwitch.IsChecked = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAccID(long aAccID)
		{
			// The account id goes to each child that takes one; Audiences receives it through
			// SetDisplay instead.
			Interest.SetAccid(aAccID);
			Keyword.SetAccid(aAccID);
			Url.SetAccid(aAccID);
			App.SetAccid(aAccID);
			Audiences.SetDisplay(aAccID);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ShowConvertFilter(bool aValue)
		{
			try
			{
				// True shows the conversion-filter group and false collapses it, so it takes no
				// layout space. Errors are logged, not rethrown.
				JwGroupBox_Convert.Visibility = aValue ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
			}
			catch (Exception ex)
			{
				Logger.Log.Error("创建广告目标可控制组件显示成本优化发生错误！", ex);
			}
		}

		// Target/TargetControl's name for the same switch (true shows the filter, as TargetPackageControl's).
		public void CollpasedConvertFilter(bool aValue) => ShowConvertFilter(aValue);
	}
}
