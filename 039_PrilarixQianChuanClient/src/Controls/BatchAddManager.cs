/*
 * Keeps process-wide static state for batch creation: the account list, five counters of batch
 * items, and an event that tells listeners the batch rules changed. Batch templates are stored as
 * one JSON array under the batch-creation draft key, read back through LoadBatchAddTemp.
 * SaveBatchAddTemp loads that array, appends the new template and writes the whole array back, so
 * every save rewrites all stored templates. Clear drops the account list and zeroes the counters.
 */
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Common;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls
{
    public class BatchAddManager
    {
        /// <summary>
        /// 账户列表
        /// </summary>
        public static List<AccItem> AccList { get; set; }

        /// <summary>
        /// 批量创建规则发生变更
        /// </summary>
        public static event Action BatchAddRuleChanged;
        /// <summary>
        /// 触发批量创建规则发生变更事件
        /// </summary>
        public static void ToBatchAddRuleChanged()
        {
            // The null-conditional invoke makes raising the event a no-op when no handler is
            // subscribed.
            BatchAddRuleChanged?.Invoke();
        }

        public static int GroupCount { get; set; } = 0;
        public static int PolicyCount { get; set; } = 0;
        public static int TargetCount { get; set; } = 0;
        public static int IdeaProgramCount { get; set; } = 0;
        public static int IdeaCustomCount { get; set; } = 0;

        /// <summary>
        /// 清空统计
        /// </summary>
        static void ResetCount()
        {
            GroupCount = 0;
            PolicyCount = 0;
            TargetCount = 0;
            IdeaProgramCount = 0;
            IdeaCustomCount = 0;
        }
        /// <summary>
        /// 数据是否为空
        /// </summary>
        /// <returns></returns>
        public static bool IsDataEmpty()
        {
            if (GroupCount != 0)
                return false;
            if (PolicyCount != 0)
                return false;
            if (TargetCount != 0)
                return false;
            if(IdeaProgramCount != 0)
                return false;
            if(IdeaCustomCount != 0)
                return false;
            return true;
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public static void Clear()
        {
            AccList = null;
            ResetCount();
        }//end-method

        /// <summary>
        /// 保存批量模板
        /// </summary>
        public static void SaveBatchAddTemp(EDistributionLevel level, string data, string draftName, long accId = 0, string accName ="")
        {
            var saveList = new List<BatchAddTemp>();
            var tempData = new BatchAddTemp() {
                AddTemplateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                DistributionLevel = level,
                Data = data,
                TemplateName = draftName
            };
            // Zero or negative ids leave AccountId unset, and an empty accName leaves AccountName
            // unset.
            if(accId > 0)
            {
                tempData.AccountId = accId;
            }
            if(accName != "")
            {
                tempData.AccountName = accName;
            }
            var tempList = LoadBatchAddTemp();
            if (tempList != null)
            {
                foreach (var item in tempList)
                {
                    // The check uses the stored item's level, not the new template's. Each match
                    // appends a further suffix, and later items are compared against the
                    // already-suffixed name.
                    if(item.TemplateName == tempData.TemplateName && item.DistributionLevel == EDistributionLevel.Project)
                    {
                        // Next(0, 10) yields a digit from 0 to 9, so a name "A" becomes, for
                        // example, "A_3".
                        tempData.TemplateName = tempData.TemplateName + "_" + new Random().Next(0, 10).ToString();
                    }
                    saveList.Add(item);
                }
                // The new template goes last, after every stored item in its stored order.
                saveList.Add(tempData);
            }
            else
            {
                saveList.Add(tempData);
            }
            DataManager.Methods.SetDraftConfigEvent((int)EDraftInfoType.批量创建数据, MyJson.SerializeObject(saveList, ""));
        }

        /// <summary>
        /// 加载批量模板
        /// </summary>
        public static List<BatchAddTemp> LoadBatchAddTemp()
        {
            var result = DataManager.Methods.GetDraftConfigEvent((int)EDraftInfoType.批量创建数据);
            // A null or empty stored string means nothing was saved, and callers get null rather
            // than an empty list.
            if (string.IsNullOrEmpty(result))
            {
                return null;
            }
            var temp = MyJson.Deserialize<List<BatchAddTemp>>(result);
            return temp;
        }
    }
}//end-namespace
