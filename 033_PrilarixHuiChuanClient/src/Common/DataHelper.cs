/*
 * Reads account-scoped advertising data from the database selected by
 * DBKeyHelper.GetDBIndex(accountId) and turns it into client models: site pages, a plan's
 * objective, and a plan's targeting. GetObjective and GetPlanTargetById are the entry points. Each
 * picks a single-plan path that reads that plan's stored rows, or a multi-plan path that builds
 * mostly default values. Every method catches its own exceptions, logs them through
 * LogHelper.Error, and returns an empty list, a default model or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Common
{
    public class DataHelper
    {
		/// <summary>
		/// 获取页面
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static List<ModuleSitePageItem> GetSitePages(long accountId, params object[] param)
		{
			try
			{
				var where = new WhereBuilder();
				// Only the type of the first argument picks the filter: longs filter by Id,
				// strings by Name, and all arguments are compared as one Value array. No
				// arguments, or a first argument of any other type, adds no condition and returns
				// every page. For example, GetSitePages(acc, 5L, 7L) filters Id against the values
				// 5 and 7.
				if (param.Length > 0)
				{
					if (param[0].GetType() == typeof(long))
					{
						where.And(MaterialSitePage.Id == param.Select(m => new Value(m)).ToArray());
					}
					else if (param[0].GetType() == typeof(string))
					{
						where.And(MaterialSitePage.Name == param.Select(m => new Value(m)).ToArray());
					}
				}
				var dr = MaterialSitePage.Select(MaterialSitePage.Id, MaterialSitePage.Name, MaterialSitePage.IndustryDesc, MaterialSitePage.PublicLink)
					.Where(where).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				var list = new List<ModuleSitePageItem>();
				foreach (var item in dr.Read())
				{
					var typeSitePage = new ModuleSitePageItem();
					// The Id column value is cast to string before conversion, so a value of
					// another runtime type throws InvalidCastException, which the catch below
					// turns into an empty list.
					typeSitePage.Id = MyConvert.ToLong((string)item[MaterialSitePage.Id]);
					typeSitePage.Name = item[MaterialSitePage.Name].ToString();
					typeSitePage.IndustryDesc = item[MaterialSitePage.IndustryDesc].ToString();
					typeSitePage.PublicUrl = item[MaterialSitePage.PublicLink].ToString();
					list.Add(typeSitePage);
				}
				return list;
			}
			catch (Exception e)
			{
				LogHelper.Error("GetSitePages", e);
			}
			// Reached only after an exception, so callers always get a list and never null.
			return new List<ModuleSitePageItem>();
		}

		#region 计划处理

		/// <summary>
		/// 获取计划目标
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="id"></param>
		/// <returns></returns>
		internal static ObjectiveModel GetObjectiveById(long accountId, long id)
		{
			try
			{
				// Starts from new objects rather than ObjectiveModel.DefaultModel(), so fields
				// with no matching row keep the defaults of a freshly constructed object;
				// DefaultModel is used only when an exception occurs.
				var model = new ObjectiveModel();
				var objective = new Objective();

				var db = DBKeyHelper.GetDBIndex(accountId);
				var planEditReader = PlanEditor.Select(PlanEditor.TrackArgs, PlanEditor.OptTarget).Where(PlanEditor.PlanId == id).ExecuteDataReader(db);
				var planpObjReader = PlanEditorObjective.Select().Where(PlanEditorObjective.PlanId == id).ExecuteDataReader(db);
				DataReaderItem planInfo = new DataReaderItem();
				// Only the first row of each reader is used, and a missing or empty reader leaves
				// an empty DataReaderItem whose null Data skips the copy block below.
				if (planEditReader != null && planEditReader.Count > 0)
				{
					planInfo = planEditReader.Read().ToList().First();
				}
				DataReaderItem objInfo = new DataReaderItem();
				if (planpObjReader != null && planpObjReader.Count > 0)
				{
					objInfo = planpObjReader.Read().ToList().First();
				}
				if (objInfo.Data != null)
				{
					objective.TargetUrl = (string)objInfo[PlanEditorObjective.TargetUrl];
					objective.SchemeUrl = (string)objInfo[PlanEditorObjective.SchemeUrl];
					objective.SiteId = (long?)objInfo[PlanEditorObjective.SiteId];
					objective.AppKey = (long?)objInfo[PlanEditorObjective.AppKey];
					objective.PackageKey = (long?)objInfo[PlanEditorObjective.PackageKey];
					objective.AppName = (string)objInfo[PlanEditorObjective.AppName];
					objective.ConvertType = (int?)objInfo[PlanEditorObjective.ConvertType];
					objective.AdConvertId = (long?)objInfo[PlanEditorObjective.AdConvertId];
					objective.DeepConvertType = (int?)objInfo[PlanEditorObjective.DeepConvertType];
					objective.DownloadUrl = (string)objInfo[PlanEditorObjective.DownloadUrl];
					objective.PackageName = (string)objInfo[PlanEditorObjective.PackageName];
					objective.VersionName = (string)objInfo[PlanEditorObjective.VersionName];
					objective.Developer = (string)objInfo[PlanEditorObjective.Developer];
					objective.Permission = (string)objInfo[PlanEditorObjective.Permission];
					objective.Privacy = (string)objInfo[PlanEditorObjective.Privacy];
					objective.UpdateTime = (string)objInfo[PlanEditorObjective.AppUpdateTime];
					objective.AppLogo = (string)objInfo[PlanEditorObjective.AppLogo];
					objective.TrackingparamsH1 = (string)objInfo[PlanEditorObjective.TrackingparamsH1];
					objective.SeriesId = (long?)objInfo[PlanEditorObjective.SeriesId];
					objective.GoodsUrl = (string)objInfo[PlanEditorObjective.GoodsUrl];
					objective.GoodsId = (long?)objInfo[PlanEditorObjective.GoodsId];
					objective.ShopId = (long?)objInfo[PlanEditorObjective.ShopId];
				}

				if (planInfo.Data != null)
				{
					model.TrackArgs = (string)planInfo[PlanEditor.TrackArgs];
					// OptTarget is stored as a number and converted with MyConvert.ToInt before
					// the cast to EOptTarget.
					model.OptType = (EOptTarget)MyConvert.ToInt(planInfo[PlanEditor.OptTarget].Value);
				}

				model.Objective = objective;
				return model;
			}
			catch (Exception e)
			{
				LogHelper.Error("GetObjectiveById", e);
			}
			return ObjectiveModel.DefaultModel();
		}

		internal static ObjectiveModel GetObjective(long accountId, List<long> ids)
		{
			try
			{
				// Null or empty ids give the default model, one id reads that plan's full
				// objective, and two or more take the reduced multi-plan path.
				if (ids == null || ids.Count == 0)
				{
					return ObjectiveModel.DefaultModel();
				}
				if (ids.Count == 1)
				{
					return GetObjectiveById(accountId, ids[0]);
				}
				return GetObjectiveByIds(accountId, ids);
			}
			catch (Exception e)
			{
				LogHelper.Error("GetObjective", e);
			}
			return ObjectiveModel.DefaultModel();
		}

		/// <summary>
		/// 获取计划目标多个
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="ids"></param>
		/// <returns></returns>
		private static ObjectiveModel GetObjectiveByIds(long accountId, List<long> ids)
		{
			try
			{
				// Starts from the default model and replaces only its Objective.
				var model = ObjectiveModel.DefaultModel();
				var objective = new Objective();
				// Only ids[0] is queried, and only AppKey and PackageKey are read; if several rows
				// come back, the loop overwrites both, so the last row's values remain.
				var objDr = PlanEditorObjective.Select(PlanEditorObjective.AppKey, PlanEditorObjective.PackageKey).Where(PlanEditorObjective.PlanId == ids[0]).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				foreach (var item in objDr.Read())
				{
					objective.PackageKey = (long?)item[PlanEditorObjective.PackageKey];
					objective.AppKey = (long?)item[PlanEditorObjective.AppKey];
				}
				model.Objective = objective;
				return model;
			}
			catch (Exception e)
			{
				LogHelper.Error("GetObjectiveByIds", e);
			}
			return ObjectiveModel.DefaultModel();
		}

		/// <summary>
		/// 获取定向
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="selectedIndexList"></param>
		/// <param name="deliveryMode"></param>
		/// <param name="objType"></param>
		/// <param name="opttype"></param>
		/// <returns></returns>
		internal static Targeting GetPlanTargetById(long accountId, List<SelectedIndex<long>> selectedIndexList, EDeliveryMode deliveryMode, EObjectiveType objType, out EOptTarget opttype)
		{
			var aAccID = accountId;
			// The out parameter is set before the try so that every path, including the early null
			// returns, leaves it assigned.
			opttype = EOptTarget.关键词组合;
			// 根据当前选中的取广告ID ，每个计划根据广告ID 选出计划 
			//根据计划ID，判断计划是否有定向包，没有定向包就走基础定向，有定向包就取关联关系的定向包；
			try
			{
				// No selection, an empty selection or account id 0 returns null without touching
				// the database.
				if (null == selectedIndexList || selectedIndexList.Count == 0 || aAccID == 0)
				{
					return null;
				}

				//取当前选择集合中，相同广告账户的 广告ID集合
				var selectedAdGroups = selectedIndexList.Find(aa => aa.accId.Equals(aAccID));
				if (selectedAdGroups.keys == null || selectedAdGroups.keys.Count == 0)
				{
					return null;
				}
				// One plan id reads that plan's saved targeting and its OptTarget. Several ids
				// build a merged default targeting, and opttype stays 关键词组合.
				if (selectedAdGroups.keys.Count == 1)
				{
					return GetPlanTargetedById(aAccID, selectedAdGroups.keys[0], out opttype);
				}

				return GetPlanTargetByIds(aAccID, selectedAdGroups.keys, deliveryMode, objType, out opttype);
			}
			catch (Exception e)
			{
				LogHelper.Error("GetPlanTargetById", e);
				return null;
			}
		}
		/// <summary>
		/// 获取多个原始或拓展定向
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="ids"></param>
		/// <returns></returns>
		private static Targeting GetPlanTargetByIds(long accountId, List<long> ids, EDeliveryMode deliveryMode, EObjectiveType objType, out EOptTarget opttype)
		{
			opttype = EOptTarget.关键词组合;
			try
			{
				/*-1:系统推荐,不推荐的网络环境优选掉(需要处理cpd出价体验)
				2:无线,主要是预装场景下需要指定
				1:全部*/
				string platformKeyword = "-1";
				string platform = platformKeyword;

				if (objType == EObjectiveType.应用推广目标)
				{
					platformKeyword = "2";
					platform = "2";
				}
				if (objType == EObjectiveType.链接推广目标)
				{
					platformKeyword = "1";
					platform = "1";
				}

				var target = new Targeting
				{
					AudienceTargeting = EAudienceTargeting.全部定向,
					RegionPeople = "",
					AllRegion = QuaveNor.Feed.Lanmenia.ERegionType.全部,
					Region = null,
					allRegionKeyword = 0,
					regionKeyword = null,
					platformKeyword = platformKeyword,
					Gender = EGender.全部定向,
					Age = "25,50",
					Interest = null,
					Word = null,
					Url = null,
					App = null,
					Appcategory = null,
					NetworkEnv = "4",
					IntelliTargeting = EIntelliTargeting.关闭,
					Platform = platform
				};
				// BPlan.GetMuiltyTargeting supplies region values for all the selected plans. Only
				// the two delivery modes below copy them into the result; any other mode returns
				// the defaults unchanged. For example, 地域定向 with a link objective yields Platform
				// "1", plus AllRegion and Region taken from the selection.
				var selected = BPlan.GetMuiltyTargeting(accountId, ids, deliveryMode);
				if (deliveryMode == EDeliveryMode.关键词定向)
				{
					target.allRegionKeyword = selected.KeywordRegionType;
					target.regionKeyword = selected.KeywordRegionCode;
				}
				if (deliveryMode == EDeliveryMode.地域定向)
				{
					target.AllRegion = (ERegionType)selected.RegionType;
					target.Region = selected.RegionCode;
				}
				return target;
			}
			catch (Exception e)
			{
				LogHelper.Error("GetPlanTargetByIds", e);
			}
			return null;
		}
		/// <summary>
		/// 计划定向
		/// </summary>
		/// <param name="accountId">当前数据库id</param>
		/// <param name="planId"></param>
		/// <returns>定向</returns>
		private static Targeting GetPlanTargetedById(long accountId, long planId, out EOptTarget opttype)
		{
			opttype = EOptTarget.关键词组合;
			try
			{
				var db = DBKeyHelper.GetDBIndex(accountId);
				// First() throws when the plan has no PlanEditor row; the catch then logs it and
				// the method returns null.
				var planInfo = PlanEditor.Select(PlanEditor.Targetings, PlanEditor.OptTarget, PlanEditor.Type).Where(PlanEditor.PlanId == planId).ExecuteDataReader(db).Read().ToList().First();
				
				// The Targetings column holds a JSON array of Targeting, and only its first
				// element is used below. An empty array makes targetings[0] throw, which also ends
				// in null.
				var targetings = MyJson.Deserialize<Targeting[]>((string)planInfo[PlanEditor.Targetings]);
				opttype = (EOptTarget)MyConvert.ToInt(planInfo[PlanEditor.OptTarget].Value);

				var target = new Targeting();
				if (targetings == null)
				{
					// Type is among the columns this query selects.
					var type = MyConvert.ToInt(planInfo[PlanEditor.Type].Value);
					// When no saved targeting exists, defaults are generated from the plan's
					// objective type.
					targetings = new[] { ObjTarget2M((EObjectiveType)type) };
				}

				target.TargetingPackageId = targetings[0].TargetingPackageId;
				// A package id of 0 triggers a search for the package id through the targeting MD5
				// stored for this plan. If that search finds no package row, TargetingPackageId
				// stays 0.
				if (targetings[0].TargetingPackageId == 0)
				{
					var plantarget = PlanEditorTargeting.Select().Where(PlanEditorTargeting.PlanId == planId).ExecuteDataReader(db);
					var matetarget = MaterialTargetingPackage.Select().Where(MaterialTargetingPackage.TargetMd5 == 0);
					// The plan's first PlanEditorTargeting row, when present, supplies the
					// TargetingMd5 used to narrow the package query.
					if (plantarget.Count > 0)
					{		
						var item = plantarget.Read().ToList().First();
						matetarget.Where(MaterialTargetingPackage.TargetMd5 == (string)item[PlanEditorTargeting.TargetingMd5]);
					}
					var matetargetrdr = matetarget.ExecuteDataReader(db);			
					if (matetargetrdr.Count > 0)
					{
						var item = matetargetrdr.Read().ToList().First();
						target.TargetingPackageId = (long?)item[MaterialTargetingPackage.PackageId];
					}
				}
				// The result is a new Targeting filled field by field from the first saved entry.
				// Fields not copied here keep the values of a newly constructed Targeting.
				target.Count = targetings[0].Count;
				target.Name = targetings[0].Name;
				target.PlanName = targetings[0].PlanName;
				target.ObjectiveType = targetings[0].ObjectiveType;
				target.OptTarget = targetings[0].OptTarget;

				target.TargetMd5 = targetings[0].TargetMd5;

				target.Audiences = targetings[0].Audiences;
				target.AudienceTargeting = targetings[0].AudienceTargeting;
				target.AllRegion = targetings[0].AllRegion;
				target.RegionPeople = targetings[0].RegionPeople;
				target.Region = targetings[0].Region;
				target.allRegionKeyword = targetings[0].allRegionKeyword;
				target.regionKeyword = targetings[0].regionKeyword;
				target.platformKeyword = targetings[0].platformKeyword;
				target.Gender = targetings[0].Gender;
				target.Age = targetings[0].Age;
				target.Interest = targetings[0].Interest;
				target.Word = targetings[0].Word;
				target.Url = targetings[0].Url;
				target.App = targetings[0].App;
				target.Appcategory = targetings[0].Appcategory;
				target.NetworkEnv = targetings[0].NetworkEnv;
				target.IntelliTargeting = targetings[0].IntelliTargeting;
				target.Platform = targetings[0].Platform;
				target.ConvertFilter = targetings[0].ConvertFilter;
				target.AutoExpand = targetings[0].AutoExpand;
				target.AutoTargeting = targetings[0].AutoTargeting;
				return target;
			}
			catch (Exception ex)
			{
				// Logged under the name "GetPlanTargeting"; any failure in the lookups above
				// returns null while opttype keeps whatever value was last assigned.
				LogHelper.Error("GetPlanTarget", ex);
			}
			return null;
		}

		/// <summary>
		/// 按推广目标生成默认定向
		/// </summary>
		/// <param name="type">推广目标</param>
		/// <returns>定向</returns>
		private static Targeting ObjTarget2M(EObjectiveType type)
		{
			// Builds the fallback targeting used when a plan has no saved targeting. Its platform
			// mapping matches GetPlanTargetByIds. Region differs, though: 全国 here against 全部
			// there. IntelliTargeting is also null here rather than 关闭, and RegionPeople is null
			// rather than an empty string.
			var target = new Targeting();
			/*-1:系统推荐,不推荐的网络环境优选掉(需要处理cpd出价体验)
			2:无线,主要是预装场景下需要指定
			1:全部*/
			string platformKeyword = "-1";
			string platform = platformKeyword;

			if (type == EObjectiveType.应用推广目标)
			{
				platformKeyword = "2";
				platform = "2";
			}
			if (type == EObjectiveType.链接推广目标)
			{
				platformKeyword = "1";
				platform = "1";
			}
			target.AudienceTargeting = EAudienceTargeting.全部定向;
			target.AllRegion = ERegionType.全国;
			target.RegionPeople = null;
			target.Region = null;
			// The keyword region is stored as the integer value of the same 全国 enum member that is
			// used for AllRegion.
			target.allRegionKeyword = (int)ERegionType.全国;
			target.regionKeyword = null;
			target.platformKeyword = platformKeyword;
			target.Gender = EGender.全部定向;
			target.Age = "25,50";
			target.Interest = null;
			target.Word = null;
			target.Url = null;
			target.App = null;
			target.Appcategory = null;
			// Age "25,50" and NetworkEnv "4" are the same fixed defaults that GetPlanTargetByIds
			// uses.
			target.NetworkEnv = "4";
			target.IntelliTargeting = null;
			target.Platform = platform;
			return target;
		}
        #endregion
    }
}
