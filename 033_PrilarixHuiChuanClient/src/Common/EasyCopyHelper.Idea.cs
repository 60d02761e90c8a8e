using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using EPlatform = QuaveNor.EPlatform;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Common;

// EasyCopyHelper.IdeaCopy (IdeaControl's copy), moved word for word from EasyCopyHelper.cs (which stays out) so that
// the idea screen can use it.
public partial class EasyCopyHelper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void IdeaCopy(long accId, long ideaId, List<long> destPlanIds, int copyNum, Progress sp)
	{
		try
		{
			List<long> list = new List<long> { ideaId };
			bool flag = false;
			ReturnArray<IdeaInfo> returnArray = Idea.List(accId, list.ToArray(), EIdType.创意ID);
			if (((Return)returnArray).Status != EStatus.Success || returnArray.Datas == null || returnArray.Datas.Length == 0)
			{
				return;
			}
			IdeaInfo[] datas = returnArray.Datas;
			foreach (IdeaInfo ideaInfo in datas)
			{
				List<long> list2 = new List<long>();
				// With no targets, the idea is copied back into its own plan. That assignment also
				// applies to the ideas that follow in the loop.
				if (destPlanIds == null || destPlanIds.Count == 0)
				{
					destPlanIds = new List<long>
					{
						ideaInfo.PlanId.GetValueOrDefault()
					};
				}
				else
				{
					foreach (long destPlanId in destPlanIds)
					{
						// The group id for each target plan is taken from local storage. Plans
						// that are not found add no entry.
						DataReaderItem? dataReaderItem = BPlan.SelectGroupId(accId, destPlanId);
						if (dataReaderItem.HasValue)
						{
							list2.Add(dataReaderItem.Value[Prilarix.Data.V3.HuiChuan.PlanList.GroupId].ToLong(0L));
						}
					}
				}
				for (int j = 1; j <= copyNum; j++)
				{
					if (flag)
					{
						break;
					}
					int num = 0;
					foreach (long item in destPlanIds)
					{
						// Group ids are matched to target plans by position through num. When
						// list2 is empty, the GroupId from the source idea is kept.
						if (list2 != null && list2.Count > 0)
						{
							ideaInfo.GroupId = list2[num];
						}
						ideaInfo.PlanId = item;
						ReturnArray<IdeaInfo> returnArray2 = Idea.Add(accId, ideaInfo.ToEdit());
						if (((Return)returnArray2).Status != EStatus.Success)
						{
							flag = true;
							sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), ideaInfo.IdeaId.ToString(), ((Return)returnArray2).Code.ToString(), ((Return)returnArray2).Message);
						}
						else
						{
							bool? paused = ideaInfo.Paused;
							bool flag2 = false;
							// The copy is paused unless the source idea is explicitly unpaused.
							if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
							{
								long accountId = accId;
								HcPauseEdit ps = new HcPauseEdit
								{
									Ids = new long[1] { returnArray2.Datas[0].IdeaId.GetValueOrDefault() },
									Pause = true
								};
								Idea.EditPaused(accountId, ps);
							}
						}
						// num counts positions within a single round and is reset to 0 at the
						// start of each round.
						num++;
					}
				}
			}
		}
		catch (Exception arg)
		{
			LogHelper.Logger.Error("[复制失败] " + arg);
		}
	}
}
