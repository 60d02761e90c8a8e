/*
 * Builds lists of key/value choices, plus a few single-value lookups, from the configured account
 * list or from each account's own database store, which DBKeyHelper.GetDBIndex(aid) selects. Each
 * database method builds a Command from the columns to select, optional WhereBuilder conditions
 * and a Sort on the id column. It then reads the rows into KeyValueItem entries, most often with
 * Key set to the id and Value to "id_name_". Most methods catch exceptions, log them and return
 * whatever was collected before the failure (a partial or empty list, 0 or an empty string).
 * GetGroupItemsByType rethrows instead, and GetMaterialImages has no handler, so its errors reach
 * the caller. The class keeps no state of its own, and no method depends on another having been
 * called first.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor.Toutiao;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Client.Controls;
using Prilarix.TouTiao.Client.Controls.Material;
using Prilarix.TouTiao.Helper;
using log4net;

namespace ClientData;

internal class ItemQuery
{
    /// <summary>
    /// Returns one item per configured account, with Key as the Aid text and Value like "123_Name_"
    /// with a trailing underscore; a null or empty AccountList gives an empty list, never null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetAccountItems()
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
        {
            return items;
        }

        foreach (AccItem item in AppConfig.AccountList)
        {
            items.Add(new KeyValueItem
            {
                Key = item.Aid.ToString(),
                Value = item.Aid + "_" + item.AName + "_"
            });
        }

        return items;
    }

    /// <summary>
    /// Same shape as GetAccountItems but keeps only accounts for which AppConfig.IsFilterAcc
    /// returns true for the account's platform and Aid.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetFilteredAccountItems()
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        if (AppConfig.AccountList == null || AppConfig.AccountList.Count == 0)
		{
			return items;
		}

		foreach (AccItem item in AppConfig.AccountList)
		{
			// An Aid that MyConvert.ToLong cannot convert is passed to the filter as 0.
			if (AppConfig.IsFilterAcc((int)item.Plat, MyConvert.ToLong(item.Aid, 0L)))
			{
				items.Add(new KeyValueItem
				{
					Key = item.Aid.ToString(),
					Value = item.Aid + "_" + item.AName + "_"
				});
			}
		}

		return items;
    }

	/// <summary>
	/// Lists groups of one account, newest id first if the false flag means descending; unlike the
	/// other group methods, Value holds only the group name, not "id_name_".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<KeyValueItem> GetGroupItems(long aid, int marketingPurpose = -1, int landingType = -1, int campaignType = -1)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
		{
			// A non-positive account id returns the empty list before any database access.
			if (aid <= 0)
			{
				return items;
			}

			Command cmd = TouTiao.Group.Select(TouTiao.Group.GroupId, TouTiao.GroupList.GroupName);
			cmd.Sort = new Sort(TouTiao.Group.GroupId, false);
			// The filter is added only when at least one argument differs from -1, but then all
			// three equality conditions are added. For example, marketingPurpose 2 with the other
			// two left at -1 matches only rows whose LandingType and CampaignType equal -1.
			if (marketingPurpose != -1 || landingType != -1 || campaignType != -1)
			{
				cmd.WhereBuilder = TouTiao.Group.MarketingPurpose == marketingPurpose;
                cmd.WhereBuilder.And(TouTiao.Group.LandingType == landingType);
                cmd.WhereBuilder.And(TouTiao.Group.CampaignType == campaignType);
			}

			// The query runs against the store that belongs to this account id.
			var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
			DataReaderItem dataReaderItem;
			DataReaderValue groupId;
			DataReaderValue groupName;
			foreach (var item_loopVariable in dataReader.Read())
			{
				dataReaderItem = item_loopVariable;
				groupId = dataReaderItem[TouTiao.Group.GroupId];
				groupName = dataReaderItem[TouTiao.GroupList.GroupName];
				// The null-coalescing guard keeps Value from being null if the name's text form is
				// null.
				items.Add(new KeyValueItem
				{
					Key = groupId.ToString(),
					Value = groupName.ToString() ?? ""
				});
			}
		}
		catch (System.Exception ex)
		{
			// The error is logged and the list is returned with any items read before the failure.
			Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_information_about_order_groups", ex);
		}


		return items;
    }

    /// <summary>
    /// Lists groups of one account that match all three type values exactly, with Value as
    /// "id_name_". A null or empty groupIds adds no id restriction. Exceptions are rethrown to the
    /// caller instead of being logged here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetGroupItemsByType(long aid, ELandingType landingType, EMarketingPurpose marketingPurpose, int campaignType, List<long> groupIds = null)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            if (aid <= 0)
            {
                return items;
            }

            // The three conditions are joined with the & operator into a single WhereBuilder, so
            // each group must match every value.
            WhereBuilder where = TouTiao.Group.LandingType == (int)landingType & TouTiao.Group.MarketingPurpose == (int)marketingPurpose &
                                 TouTiao.Group.CampaignType == campaignType;

            Command cmd = TouTiao.Group.Select(TouTiao.Group.GroupId, TouTiao.GroupList.GroupName);
            cmd.WhereBuilder = where;
            if (groupIds != null && groupIds.Count > 0)
            {
                // Adds a condition that compares GroupId with the given ids, applied together with
                // the type conditions.
                cmd.WhereBuilder.And(TouTiao.Group.GroupId == groupIds.ToArray());
            }

            cmd.Sort = new Sort(TouTiao.Group.GroupId, false);
            var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
            DataReaderItem dataReaderItem;
            DataReaderValue groupId;
            DataReaderValue groupName;
            foreach (var item_loopVariable in dataReader.Read())
            {
                dataReaderItem = item_loopVariable;
                groupId = dataReaderItem[TouTiao.Group.GroupId];
                groupName = dataReaderItem[TouTiao.GroupList.GroupName];
                items.Add(new KeyValueItem
                {
                    Key = groupId.ToString(),
                    Value = groupId + "_" + groupName + "_"
                });
            }
        }
        catch (System.Exception)
        {
            throw;
        }


        return items;
    }

    /// <summary>
    /// Lists the groups linked to one plan id in the given account's store, with Value as
    /// "id_name_"; errors are logged and the collected list is returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetGroupItemsByPlan(long aid, long planId)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            if (aid <= 0)
            {
                return items;
            }

            // The filter is on the plan id column while the columns are selected from the group
            // tables.
            WhereBuilder where = TouTiao.PlanList.PlanId == planId;

            Command cmd = TouTiao.Group.Select(TouTiao.Group.GroupId, TouTiao.GroupList.GroupName, TouTiao.Group.LandingType);
            cmd.WhereBuilder = where;
            cmd.Sort = new Sort(TouTiao.Group.GroupId, false);
            var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
            DataReaderItem dataReaderItem;
            DataReaderValue groupId;
            DataReaderValue groupName;
            DataReaderValue landingType;
            foreach (var item_loopVariable in dataReader.Read())
            {
                dataReaderItem = item_loopVariable;
                groupId = dataReaderItem[TouTiao.Group.GroupId];
                groupName = dataReaderItem[TouTiao.GroupList.GroupName];
                landingType = dataReaderItem[TouTiao.Group.LandingType];
                items.Add(new KeyValueItem
                {
                    Key = groupId.ToString(),
                    Value = groupId + "_" + groupName + "_"
                });
            }
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_information_about_order_groups", ex);
        }


        return items;
    }

    /// <summary>
    /// For the given plans, returns the type data of each plan's group: MarketingPurpose as Key,
    /// LandingType as Value and the raw CampaignType reader value as Tag. The rows come from
    /// PlanList inner-joined to Group on GroupId, one per matching plan, so the same triple can
    /// repeat. A null planIds throws inside the try and is logged, which gives an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetPlanGroupTypes(long aid, List<long> planIds)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            // No query is run for an empty id list; the account id is not checked here.
            if (planIds.Count > 0)
            {
                Command cmd = TouTiao.PlanList.Select(TouTiao.Group.MarketingPurpose, TouTiao.Group.LandingType, TouTiao.Group.CampaignType);
                cmd.WhereBuilder = TouTiao.PlanList.PlanId == planIds.ToArray();
                cmd.InnerJoin(TouTiao.Group, new ColumnPair(TouTiao.PlanList.GroupId, TouTiao.Group.GroupId));
                var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
                foreach (var item in dataReader.Read())
                {
                    items.Add(new KeyValueItem { Key = (string)item[TouTiao.Group.MarketingPurpose], Value = (string)item[TouTiao.Group.LandingType], Tag = item[TouTiao.Group.CampaignType] });
                }
            }
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_obtain_page_information_about_the_select_advertisement_page", ex);
        }


        return items;
    }

    /// <summary>
    /// Does the same as GetPlanGroupTypes for ideas: IdeaList rows matching the ids are
    /// inner-joined to GroupList on GroupId. The selected type columns are named from Group, and
    /// each matching idea yields one item, so duplicates are possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetIdeaGroupTypes(long aid, List<long> ideaIds)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            if (ideaIds.Count > 0)
            {
                Command cmd = TouTiao.IdeaList.Select(TouTiao.Group.MarketingPurpose, TouTiao.Group.LandingType, TouTiao.Group.CampaignType);
                cmd.WhereBuilder = TouTiao.IdeaList.IdeaId == ideaIds.ToArray();
                cmd.InnerJoin(TouTiao.GroupList, new ColumnPair(TouTiao.IdeaList.GroupId, TouTiao.GroupList.GroupId));
                var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
                foreach (var item in dataReader.Read())
                {
                    items.Add(new KeyValueItem { Key = (string)item[TouTiao.Group.MarketingPurpose], Value = (string)item[TouTiao.Group.LandingType], Tag = item[TouTiao.Group.CampaignType] });
                }
            }
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_obtain_page_information_about_the_select_advertisement_page", ex);
        }


        return items;
    }

    /// <summary>
    /// Lists plans in a group that match build, download, video and inventory filters and have no
    /// row in PlanIdea, with Value as "id_name_".
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetPlansWithoutIdea(long aid, long groupId, int buildType, int downloadType, int videoType = -1, List<int> inventoryType = null)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            if (aid <= 0)
            {
                return items;
            }

            WhereBuilder planWhere = new WhereBuilder();
            planWhere.And(TouTiao.PlanList.GroupId == groupId);
            // buildType 2 adds no app type filter. Any other value is remapped: 0 becomes AppType
            // 1, and every other value (for example 1 or 5) becomes AppType 0.
            if (buildType != 2)
            {
                var appType = 0;
                switch (buildType)
                {
                    case 0:
                    {
                        appType = 1;
                        break;
                    }
                }

                // buildType is overwritten with the remapped value, so from here on it equals 2
                // only if the caller passed 2.
                buildType = appType;
                planWhere.And(TouTiao.Plan.AppType == buildType);
            }

            // Only when the caller's buildType was not 2: downloadType 0 filters DownloadType 0,
            // downloadType 1 filters DownloadType 2, and any other value adds no download filter.
            if (downloadType == 0 && buildType != 2)
            {
                planWhere.And(TouTiao.Plan.DownloadType == 0);
            }
            else if (downloadType == 1 && buildType != 2)
            {
                planWhere.And(TouTiao.Plan.DownloadType == 2);
            }

            // Video types 0, 1 and 2 match exactly, the default -1 compares the column with a null
            // value, and any other number adds no video filter.
            if (videoType == 1)
            {
                planWhere.And(TouTiao.Plan.UnionVideoType == 1);
            }
            else if (videoType == 2)
            {
                planWhere.And(TouTiao.Plan.UnionVideoType == 2);
            }
            else if (videoType == 0)
            {
                planWhere.And(TouTiao.Plan.UnionVideoType == 0);
            }
            else if (videoType == -1)
            {
                planWhere.And(TouTiao.Plan.UnionVideoType == new Value(null));
            }

            if (inventoryType != null)
            {
                // The list is serialized to JSON text and compared with the stored column as a
                // whole, so the same values in a different order give different text and may not
                // match.
                planWhere.And(TouTiao.Plan.InventoryType == MyJson.SerializeObjectIgnoreNull(inventoryType));
            }

            Command planCmd = TouTiao.PlanList.Select(TouTiao.PlanList.PlanId, TouTiao.PlanList.PlanName);
            planCmd.WhereBuilder = planWhere;
            planCmd.Sort = new Sort(TouTiao.PlanList.PlanId, false);
            // The inner join on PlanId limits the results to plans that have a row in both
            // PlanList and Plan.
            planCmd.InnerJoin(TouTiao.Plan, new ColumnPair(TouTiao.PlanList.PlanId, TouTiao.Plan.PlanId));
            var dataReader = planCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
            DataReaderItem dataReaderItem;
            DataReaderValue planId;
            DataReaderValue planName;
            foreach (var item_loopVariable in dataReader.Read())
            {
                dataReaderItem = item_loopVariable;
                planId = dataReaderItem[TouTiao.PlanList.PlanId];
                planName = dataReaderItem[TouTiao.PlanList.PlanName];
                WhereBuilder ideaWhere = new WhereBuilder();
                // One count query runs per plan row; a plan id that cannot be converted is counted
                // under 0.
                ideaWhere.And(TouTiao.PlanIdea.PlanId == MyConvert.ToLong((string)planId, 0));
                Command cmdCount = TouTiao.PlanIdea.SelectCount();
                cmdCount.WhereBuilder = ideaWhere;
                // A count that cannot be converted becomes 0, so such a plan is listed as having
                // no idea.
                var val = MyConvert.ToInt(cmdCount.ExecuteScalar(DBKeyHelper.GetDBIndex(aid)), 0);
                if (val <= 0)
                {
                    items.Add(new KeyValueItem
                    {
                        Key = planId.ToString(),
                        Value = planId + "_" + planName + "_"
                    });
                }
            }
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_an_idea_to_share_business_card", ex);
        }


        return items;
    }

    /// <summary>
    /// Collects every image of each positive account id in aids, with no filter, into TtImageInfo
    /// objects. Ids already collected from an earlier account or row are skipped, so the first
    /// occurrence wins. A null aids throws, and no exception is caught here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<TtImageInfo> GetMaterialImages(long[] aids)
    {
        List<TtImageInfo> list = new List<TtImageInfo>();
        foreach (var item1 in aids)
        {
            if (item1 > 0)
            {
                Command cmd = TouTiao.MaterialImage.Select(TouTiao.MaterialImage.Id, TouTiao.MaterialImage.Filename, TouTiao.ImagesMd5.MD5, TouTiao.ImagesMd5.Extension, TouTiao.MaterialImage.Width, TouTiao.MaterialImage.Height, TouTiao.MaterialImage.Url);
                cmd.Sort = new Sort(TouTiao.MaterialImage.Id, false);
                var dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(item1));
                foreach (var dataReaderItem in dataReader.Read())
                {
                    TtImageInfo item = new TtImageInfo();
                    DataReaderValue id = dataReaderItem[TouTiao.MaterialImage.Id];
                    item.Id = id.ToString();
                    DataReaderValue filename = dataReaderItem[TouTiao.MaterialImage.Filename];
                    item.Title = filename.ToString();
                    DataReaderValue md5 = dataReaderItem[TouTiao.ImagesMd5.MD5];
                    item.Md5 = md5.ToString();
                    DataReaderValue extension = dataReaderItem[TouTiao.ImagesMd5.Extension];
                    item.Extension = extension.ToString();
                    // Path is built from the hash and extension only when both are present;
                    // otherwise it stays unset.
                    if (item.Md5 != null && item.Extension != null)
                    {
                        item.Path = TtImageInfo.FilePath(item.Md5, item.Extension);
                    }

                    DataReaderValue width = dataReaderItem[TouTiao.MaterialImage.Width];
                    // Width and height are cast to string and converted, and a value that does not
                    // convert becomes 0.
                    item.Width = MyConvert.ToInt((string)width, 0);
                    DataReaderValue height = dataReaderItem[TouTiao.MaterialImage.Height];
                    item.Height = MyConvert.ToInt((string)height, 0);
                    DataReaderValue url = dataReaderItem[TouTiao.MaterialImage.Url];
                    item.TtUrl = url.ToString();
                    // Exists scans the whole list for each row, so the work grows with the square
                    // of the image count.
                    if (!list.Exists(p => p.Id == id.ToString()))
                    {
                        list.Add(item);
                    }
                }
            }
        }

        return list;
    }

    /// <summary>
    /// Returns the id of a targeting package whose Name equals the given name, or 0 when there is
    /// no result, the value does not convert, or the query throws (the error is logged).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long GetTargetingPackageId(long aid, string name)
    {
        try
        {
            WhereBuilder where = new WhereBuilder();
            where.And(TouTiao.MaterialTargetingPackage.Name == (Value)name);
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(aid);
            Command cmd = TouTiao.MaterialTargetingPackage.Select(TouTiao.MaterialTargetingPackage.TargetingPackageId);
            cmd.WhereBuilder = where;
            // ExecuteScalar returns a single value, so if several packages share the name only one
            // id is used.
            var result = cmd.ExecuteScalar(dbIndex);

            if (result != null)
            {
                return MyConvert.ToLong(result, 0);
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_targeting_package_id", ex);
            return 0;
        }
    }

    /// <summary>
    /// Same lookup as GetTargetingPackageId but on the ad convert table: returns the matching Id,
    /// or 0 when nothing is found, the value does not convert, or an error is logged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static long GetAdConvertId(long aid, string name)
    {
        try
        {
            WhereBuilder where = new WhereBuilder();
            where.And(TouTiao.MaterialToolsAdConvert.Name == (Value)name);
            DBIndex dbIndex = DBKeyHelper.GetDBIndex(aid);
            Command cmd = TouTiao.MaterialToolsAdConvert.Select(TouTiao.MaterialToolsAdConvert.Id);
            cmd.WhereBuilder = where;
            var result = cmd.ExecuteScalar(dbIndex);

            if (result != null)
            {
                return MyConvert.ToLong(result, 0);
            }

            return 0;
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_ad_convert_id", ex);
            return 0;
        }
    }

    /// <summary>
    /// Returns the stored Url of one image by its id. An empty string comes back for a non-positive
    /// account id, a null or empty materialId, no matching row, or a logged error.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetMaterialImageUrl(long aid, string materialId)
    {
        try
        {
            string url = string.Empty;
            if (aid <= 0)
            {
                return url;
            }

            if (string.IsNullOrEmpty(materialId))
            {
                return url;
            }

            WhereBuilder where = TouTiao.MaterialImage.Id == materialId;

            Command cmd = TouTiao.MaterialImage.Select(TouTiao.MaterialImage.Url);
            cmd.WhereBuilder = where;
            DataReader dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
            // The Url is read only when the reader exists and reports at least one row.
            if (dataReader != null && dataReader.Count > 0)
            {
                url = dataReader[TouTiao.MaterialImage.Url].ToString();
            }

            return url;
        }
        catch (System.Exception ex)
        {
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_material_image_url", ex);
            return string.Empty;
        }
    }

    /// <summary>
    /// Lists an account's videos that meet every size and dimension bound, with Value as "【W x
    /// H】filename" and the video Url as Tag. A null array throws inside the try, and the error is
    /// logged, which gives an empty list.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static List<KeyValueItem> GetMaterialVideoItems(long aid, double[] fileSizes, Size[] gtWidthHeight, Size[] ltWidthHeight)
    {
        List<KeyValueItem> items = new List<KeyValueItem>();
        try
        {
            if (aid <= 0)
            {
                return items;
            }

            WhereBuilder where = new WhereBuilder();
            // Each size adds "Size below t and Duration at least 4" with AND, so several sizes
            // narrow to the smallest. For example {100, 50} amounts to Size < 50. An empty
            // fileSizes array also drops the duration condition.
            foreach (var t in fileSizes)
            {
                WhereBuilder wb = TouTiao.MaterialVideo.Size < t & TouTiao.MaterialVideo.Duration >= 4;
                where.And(wb);
            }

            // Each entry here sets a minimum width and height, and each entry in ltWidthHeight
            // below sets a maximum; an empty array adds no bound.
            foreach (var t1 in gtWidthHeight)
            {
                WhereBuilder wb = TouTiao.MaterialVideo.Width >= t1.Width & TouTiao.MaterialVideo.Height >=
                    t1.Height;
                where.And(wb);
            }

            foreach (var t2 in ltWidthHeight)
            {
                WhereBuilder wb = TouTiao.MaterialVideo.Width <= t2.Width & TouTiao.MaterialVideo.Height <=
                    t2.Height;
                where.And(wb);
            }

            Command cmd = TouTiao.MaterialVideo.Select(TouTiao.MaterialVideo.Id, TouTiao.MaterialVideo.Filename,
                TouTiao.MaterialVideo.Duration, TouTiao.MaterialVideo.Width, TouTiao.MaterialVideo.Height, TouTiao.MaterialVideo.Url);
            cmd.WhereBuilder = where;
            cmd.Sort = new Sort(TouTiao.MaterialVideo.Id, false);

            DataReader dataReader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(aid));
            DataReaderItem dataReaderItem;
            DataReaderValue id;
            string filename;
            string width;
            string height;
            string url2;
            foreach (var item_loopVariable in dataReader.Read())
            {
                dataReaderItem = item_loopVariable;
                id = dataReaderItem[TouTiao.MaterialVideo.Id];
                filename = dataReaderItem[TouTiao.MaterialVideo.Filename].ToString();
                width = dataReaderItem[TouTiao.MaterialVideo.Width].ToString();
                height = dataReaderItem[TouTiao.MaterialVideo.Height].ToString();
                url2 = dataReaderItem[TouTiao.MaterialVideo.Url].ToString();

                // For example, width 1280, height 720 and file "a.mp4" give "【1280 x 720】a.mp4";
                // null parts become empty text.
                var str = "【" + (width ?? string.Empty) + " x " + (height ?? string.Empty) + "】" +
                          (filename ?? string.Empty);
                items.Add(new KeyValueItem
                {
                    Key = id.ToString(),
                    Value = str,
                    Tag = url2
                });
            }
        }
        catch (System.Exception ex)
        {
            // The error is logged and any items read before the failure are still returned.
            Prilarix.TouTiao.Log.Logger.Error(@"fail_to_acquire_material_videos", ex);
        }

        return items;
    }
}
