/*
 * Helper routines for the editor client: wrappers over the QuaveNor.SEM account, plan and group
 * calls, a database query that lists plans not yet bound in any OcpcEditor scope, merging of
 * negative-word lists by edit mode, parsing of data-flow JSON into comma-joined strings, and
 * cleanup of recorded Jbk temp files. Every method is static and no state is shared between them.
 * The four API wrappers each build their own auth object from the account id with the pcBaidu
 * platform. Callers must handle null or empty results, which stand for either "no data" or a
 * caught failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.SEM.Model;
using Prilarix.Data.V3;
using System.Data;
using System.IO;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
	internal class MessageHelper
	{
		/// <summary>
		/// The result is true only when the box returns OK; any other button gives false, so null
		/// is never returned.
		/// </summary>
		internal static bool? Confirm(string message, string caption = "提示", bool option = false)
		{
			return JwMessageBox.Show(message, caption, 0) == MessageBoxResult.OK;
		}
	}

	internal class MyHelper
	{
		/// <summary>
		/// A successful call with no ExcludeIp data yields an empty list, while an exception yields
		/// null, so callers can tell "none configured" from "lookup failed".
		/// </summary>
		public static List<string> GetAccountExcludeIps(long accountId)
		{
			try
			{
				var ret = QuaveNor.SEM.Account.Info(new QuaveNor.Auth() { AccountId = accountId, Plat = Prilarix.Common.EPlatform.pcBaidu }) ;
				var excludeIps = new List<string>();
				if (ret.Status == QuaveNor.EStatus.OK && ret.Data != null && ret.Data.ExcludeIp != null)
				{
                    excludeIps = ret.Data.ExcludeIp.ToList();
                }

                return excludeIps;
			}
			catch (Exception e)
			{
				PubSysConfig.FileLog.Error("调用[是否获取账户过滤IP]接口发生错误", e);
				return null;
			}
		}

        /// <summary>
        /// Null covers both a non-OK status and an exception; only a successful call produces a
        /// model, whose regions may still be null.
        /// </summary>
        public static RegionEditModel GetAccountRegion(long accountId)
        {
            try
            {
                var ret = QuaveNor.SEM.Account.Info(new QuaveNor.Auth() { AccountId = accountId, Plat = Prilarix.Common.EPlatform.pcBaidu });
                if (ret.Status == QuaveNor.EStatus.OK && ret.Data != null)
                {
                    var region = new RegionEditModel();
                    region.regions = ret.Data.RegionTarget;
                    return region;
                }
                return null;
            }
            catch (Exception e)
            {
                PubSysConfig.FileLog.Error("调用[是否获取账户过滤IP]接口发生错误", e);
                return null;
            }
        }
        internal static List<QuaveNor.Model.PlanInfo> GetPlanInfos(long accountId, List<long> planIds)
		{
			// An empty or null id list returns null without calling the API.
			if (planIds == null || planIds.Count == 0)
			{
				return null;
			}
			
			var ret = QuaveNor.SEM.Plan.List(new QuaveNor.Auth() { AccountId = accountId, Plat = Prilarix.Common.EPlatform.pcBaidu }
						, new QuaveNor.SEM.Model.PlanList() { Ids = planIds.ToArray(), IdType = QuaveNor.SEM.EIdType.accountDPA });
			if (ret.Status != QuaveNor.EStatus.OK || ret.Datas == null)
			{
				return null;
			}

			return ret.Datas.ToList();
        }


		/// <summary>
		/// Lists plans with the given bid preference that appear in no OcpcEditor scope, as
		/// KeyValueItem entries sorted by PlanId; a non-positive account id gives an empty list.
		/// </summary>
		internal static List<KeyValueItem> GetUnboundPlanItems(long accountId, int bidPrefer)
		{
			List<KeyValueItem> kvs = new List<KeyValueItem>();

			try
			{
				if (accountId <= 0)
				{
					return kvs;
				}

				DBIndex dbindex = DBKeyHelper.GetBaiduDBIndex(accountId);


				List<long> planIds = new List<long>();
				var sql = Sem.OcpcEditor.Select(Sem.OcpcEditor.Scope);

				// Each row's Scope column holds a JSON list of bind infos, and every LevelId found
				// there is collected as a plan id already bound.
				foreach (DataReaderItem item in sql.ExecuteDataReader(dbindex).Read())
				{
					var scope = MyJson.Deserialize<List<QuaveNor.SEM.Model.TargetPackageBindInfo>>((string)item[Sem.OcpcEditor.Scope]);
					if (scope != null)
					{
						foreach (var model in scope)
						{
							planIds.Add(model.LevelId.Value);
						}
					}
				}

				var condition = new WhereBuilder();
				var selSql = Sem.PlanEditor.Select(Prilarix.Data.V3.Sem.PlanEditor.PlanId, Sem.PlanEditor.BidPrefer, Sem.PlanEditor.PlanName);
				selSql.Sort = new Sort(Sem.PlanEditor.PlanId, false);
				// The condition combines the matching BidPrefer, exclusion of bound ids, and, for
				// preference 2, PcPriceRatio 0 or, for preference 1, PriceRatio 0; other
				// preference values add no ratio filter.
				condition = (WhereBuilder)(Sem.PlanEditor.BidPrefer == bidPrefer);
				condition.And(Sem.PlanEditor.PlanId != planIds.ToArray());
				if (bidPrefer == 2)
				{
					condition.And(Sem.PlanEditor.PcPriceRatio == 0);
				}
				else if (bidPrefer == 1)
				{
					condition.And(Sem.PlanEditor.PriceRatio == 0);
				}
				selSql.WhereBuilder = condition;
				var reader = selSql.ExecuteDataReader(dbindex)?.Read();
				if (reader == null)
				{
					return kvs;
				}

				foreach (DataReaderItem item in reader)
				{
					var planId = (long)item[Sem.PlanEditor.PlanId];
					var planName = (string)item[Sem.PlanEditor.PlanName];
					// For plan 123 named "Brand", the key is "123" and the value is "ID123 Brand".
					kvs.Add(new KeyValueItem()
					{
						Key = planId.ToString(),
						Value = $"ID{planId} {planName}"
					});
				}
			}
			catch (Exception e)
			{
				// Items added before the error are still returned, so a failure can leave a
				// partial list.
				PubSysConfig.FileLog.Error("加载[按计划定向溢价]数据错误", e);
			}
			return kvs;
		}
        internal static List<QuaveNor.Model.GroupInfo> GetGroupInfos(long accountId, List<long> groupIds)
        {
            if (groupIds == null || groupIds.Count == 0)
            {
                return null;
            }

            var ret = QuaveNor.SEM.Group.List(new QuaveNor.Auth() { AccountId = accountId, Plat = Prilarix.Common.EPlatform.pcBaidu }
                        , new QuaveNor.Model.GroupList() { Ids = groupIds.ToArray(), IdType = QuaveNor.SEM.EIdType.adgroupIdDPA });
            if (ret.Status != QuaveNor.EStatus.OK || ret.Datas == null)
            {
                return null;
            }

            return ret.Datas.ToList();
        }

        /// <summary>
        /// Mode none replaces the list with m.words; an empty m.words leaves vWords unchanged;
        /// incremental appends; any other mode removes. With vWords [a,b,b] and words [b,c],
        /// incremental gives [a,b,b,b,c] and removal gives [a], because Except also collapses
        /// duplicates.
        /// </summary>
        public static string[] MergeNegativeWords(string[] vWords, NegativeEditModel m)
		{

			if (m.vType == EEditType.none)
			{
				if (m.words != null)
				{
					return m.words.ToArray();
				}
                return null;
            }
			if (m.words == null || m.words.Count == 0)
			{
				return vWords;
			}

			var doWords = new List<string>();
			if (vWords != null)
			{
				doWords = vWords.ToList();
			}

			if (m.vType == EEditType.incremental)
			{
				doWords.AddRange(m.words);
				return doWords.ToArray();
			}
			else
			{
				var rmwords = doWords.Intersect(m.words).ToList();
				if (rmwords == null || rmwords.Count == 0)
				{
					return vWords;
				}

				var newwords = doWords.Except(rmwords).ToList();
				if (newwords == null)
				{
					return null;
				}

				return newwords.ToArray();
			}
		}

		/// <summary>
		/// Null or empty input counts as zero scopes; otherwise the count is the number of items in
		/// the JSON list.
		/// </summary>
		public static int GetScopeCount(string modifyWords)
		{
			if (modifyWords == null || modifyWords.Equals(""))
			{
				return 0;
			}
			var _modifyModel = MyJson.Deserialize<List<Scope>>(modifyWords.ToString());
			return _modifyModel.Count;
		}

		public static void ParseDataFlowPath(string kxpathdatas, out string boardType, out string pathFormat)
		{
			// boardType joins each entry's dataFlow binder text with commas, and pathFormat joins
			// the binder text of the distinct transType values across all entries; both stay empty
			// when the JSON parses to null.
			var formData = MyJson.Deserialize<List<DataFlowData>>(kxpathdatas);
			string suff = "";
			var modes = new List<int>();
			pathFormat = "";
			boardType = "";
			if (formData != null)
			{
				foreach (var item in formData)
				{
					modes.AddRange(item.transType.Distinct().ToList());
					boardType += ((Prilarix.Editor.BaiduSEM.Model.EDataFlow)item.dataFlow).GetAttachBinderData() + ",";
				}
				if (boardType.Length > 0)
				{
					// Drops the trailing comma added after the last entry.
					boardType = boardType.Remove(boardType.Length - 1, 1);
				}
				modes = modes.Distinct().ToList();
				for (int i = 0; i < modes.Count; i++)
				{
					if (i != 0)
						pathFormat = pathFormat + ",";
					suff = ((Prilarix.Editor.BaiduSEM.Model.EtransType)modes[i]).GetAttachBinderData();
					if (pathFormat != suff)
						pathFormat = pathFormat + suff;
				}
			}
		}

		public static string GetModuleText(object value, System.Type targetType)
		{
			var t = targetType.Module;
			return null;
		}

		public static void ClearJbkTempFiles()
		{
			try
			{
				//开始清理任务创建的临时文件
				var jbkFileList = QuaveNor.Config.GetJbkTempFileRecordList();
				if (jbkFileList.Count > 0)
				{
					var delSuccessFiles = new List<string>();
					foreach (var fileName in jbkFileList)
					{
						try
						{
							//先判断文件是否存在，存在才删除。
							if (System.IO.File.Exists(fileName))
							{
								System.IO.File.Delete(fileName);
							}

							// A file that is already absent is also counted as handled, so its
							// record is dropped.
							delSuccessFiles.Add(fileName);
						}
						catch (Exception e)
						{
							Prilarix.Editor.BaiduSEM.PubSysConfig.FileLog.Error("清理[极不酷]客户端临时文件发生错误.", e);
						}
					}

                    //将任务创建成功的文件记录从缓存中删除
                    //将缓存中未删除成功的文件重新写入配置文件，以方便下次清理.
                    QuaveNor.Config.SetJbkTempFileRecordList(jbkFileList.Except(delSuccessFiles).ToList());
                }
			}
			catch (Exception e)
			{
				PubSysConfig.FileLog.Error("清理[极不酷]客户端临时文件发生错误.", e);
			}
		
		}
	}
}
