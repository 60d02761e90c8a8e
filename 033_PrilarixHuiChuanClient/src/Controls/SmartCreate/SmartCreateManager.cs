/*
 * Holds the shared state of the one-click creation screens and keeps their drafts. Static
 * properties store the current accounts and five generated counts, which Clear resets and
 * IsDataEmpty checks, and an event lets callers announce that the rules changed. Drafts live as
 * one JSON list read and written through DataManager under the same slot number 307. Save, update
 * and delete each load that whole list, rebuild it and write all of it back. Targeting packages
 * come from the account's database, either as full drafts filtered by level or as bare names that
 * the save path checks new draft names against.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Client.Controls.Template;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// Every member is static, so all callers in the process share one set of accounts, counts and
    /// event subscribers.
    /// </summary>
    public class SmartCreateManager
    {
        /// <summary>
        /// 当前的全部【账户】
        /// </summary>
        public static List<AccItem> AccList { get; set; }

        /// <summary>
        /// 一键创建数据改变
        /// </summary>
        public static event Action SmartCreateRuleChanged;
        public static void ToSmartCreateRuleChanged()
        {
            // With no subscribers the event is null and the call does nothing.
            SmartCreateRuleChanged?.Invoke();
        }

        /// <summary>
        /// 生成组的个数
        /// </summary>
        public static int GroupCount { get; set; }

        /// <summary>
        /// 生成计划的个数
        /// </summary>
        public static int PolicyCount { get; set; }

        /// <summary>
        /// 生成定向的个数
        /// </summary>
        public static int TargetCount { get; set; }

        /// <summary>
        /// 生成创意的个数
        /// </summary>
        public static int IdeaProgramCount { get; set; }

        /// <summary>
        /// 自定义创意的个数
        /// </summary>
        public static int IdeaCustomCount { get; set; }

        private static void Clear_Account()
        {
            // The list is set to null rather than emptied, so code that reads AccList after Clear
            // must handle null.
            AccList = null;
        }
        private static void Clear_Desc()
        {
            GroupCount = 0;
            PolicyCount = 0;
            TargetCount = 0;
            IdeaProgramCount = 0;
            IdeaCustomCount = 0;
        }

        /// <summary>
        /// Returns true only when all five counts are zero; AccList is not checked, so it may still
        /// hold accounts.
        /// </summary>
        public static bool IsDataEmpty()
        {
            if (GroupCount != 0) return false;
            if (PolicyCount != 0) return false;
            if (TargetCount != 0) return false;
            if (IdeaProgramCount != 0) return false;
            if (IdeaCustomCount != 0) return false; 
            return true;
        }

        /// <summary>
        /// 清除数据
        /// </summary>
        public static void Clear()
        {
            Clear_Account();
            Clear_Desc();
        }
        /// <summary>
        /// 保存本地草稿
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="level"></param>
        /// <param name="data"></param>
        /// <param name="draftName"></param>
        public static void SaveSmartCreateTemp(long? accid, EDistributionLevel level, string data, string draftName)
        {
            // Collects every stored draft plus the new one, and at the end replaces the whole
            // stored list.
            List<SmartCreateTemp> target = new List<SmartCreateTemp>();
            SmartCreateTemp res = new SmartCreateTemp();
            res.AccountId = accid;
            // Fourteen digits from year to second, so these strings sort in time order.
            res.AddTemplateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            res.DistributionLevel = level;
            res.Data = data;
            res.TemplateName = draftName;
            res.TempType = ETempType.LocalTemp;
            //先读取本地存储过的配置列表
            List<SmartCreateTemp> list = LoadSmartCreateTemp();
            // Package names from the account's database; a new draft named like any package counts
            // as a clash.
            List<string> prelist = GetTargetingPackageNames(accid.ToLong(0L));
            if (list != null)
            {
                foreach (var model in list)
                {
                    //根据要存储的模型模板名称对本地草稿列表进行遍历
                    if (model.TemplateName == res.TemplateName || prelist.Contains(res.TemplateName))
                    {
                        //判断本地存储过的配置是否与要存储的配置基于同一级别
                        if (model.DistributionLevel == level)
                        {
                            // A rename needs a name clash (with this stored draft or with any
                            // package) plus the same level and the same account. The package test
                            // does not depend on the stored draft, so any stored draft of the same
                            // level and account triggers it. Each match appends another suffix,
                            // and later drafts are compared against the already renamed name.
                            if (model.AccountId == accid)
                            {
                                // DateTime.Now.ToString() uses the current culture's format, so
                                // the suffix can hold spaces, slashes and colons. Example: a
                                // clashing "Plan" becomes "Plan_" followed by the current time.
                                // RenameInData always gets the original data, so the stored JSON
                                // carries only the latest name.
                                res.TemplateName = res.TemplateName + "_" + DateTime.Now.ToString();
                                res.Data = RenameInData(level, data, res.TemplateName);
                            }
                        }
                    }
                    // Every stored draft is kept, whether or not it matched; nothing is replaced
                    // or removed here.
                    target.Add(model);
                }
                // A package-name clash with no local drafts at all falls through the loop above,
                // so it is renamed here. The suffix is one random digit from 0 to 9, and the data
                // is parsed as the model that matches the level.
                if (list.Count == 0 && prelist.Contains(res.TemplateName))
                {
                    res.TemplateName = res.TemplateName + "_" + new Random().Next(0,10).ToString();
                    res.Data = RenameInData(level, data, res.TemplateName);
                }
                // The new draft always goes last, after all stored drafts.
                target.Add(res);
            }
            else
            {
                // When the loaded list is null, the new draft is written alone, replacing whatever
                // was stored.
                target.Add(res);
            }
            // Serializes the whole rebuilt list and writes it back to the slot it was read from.
            DataManager.Methods.SetSmartCreatTempEvent(307, MyJson.SerializeObject(target));
        }

        /// <summary>
        /// The draft data with its TemplateName set to the new name, parsed as the model of the
        /// level; the data of any other level is returned as it is.
        /// </summary>
        private static string RenameInData(EDistributionLevel level, string data, string templateName)
        {
            //如果目标定向时
            if (level == EDistributionLevel.Objective)
            {
                SmartCreateObjectiveModel mode = MyJson.Deserialize<SmartCreateObjectiveModel>(data);//反序列化，改名，再序列化
                mode.TemplateName = templateName;
                return MyJson.SerializeObject(mode);
            }
            else if (level == EDistributionLevel.Targeting)
            {
                SmartCreateTargetingModel mode = MyJson.Deserialize<SmartCreateTargetingModel>(data);//反序列化，改名，再序列化
                mode.TemplateName = templateName;
                return MyJson.SerializeObject(mode);
            }
            else if (level == EDistributionLevel.ReportHour)
            {
                ReportHourTempModel mode = MyJson.Deserialize<ReportHourTempModel>(data);//反序列化，改名，再序列化
                mode.TemplateName = templateName;
                return MyJson.SerializeObject(mode);
            }
            // For any other level the data keeps the old name inside, while the wrapper's
            // TemplateName gets the new one.
            return data;
        }

        /// <summary>
        /// 修改本地草稿
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="level"></param>
        /// <param name="data"></param>
        /// <param name="draftName"></param>
        /// <param name="oldName"></param>
        public static void UpdateSmartCreateTemp(long? accid, EDistributionLevel level, string data, string draftName, string oldName)
        {
            //先删除本地配置中的旧名字的数据，再存储数据
            DeleteSmartCreateTemp(accid, level, oldName);
            // SaveSmartCreateTemp reloads storage, so it sees the deletion. When draftName equals
            // oldName, the draft gets its freed name back with no suffix, unless it clashes with a
            // package name or another matching draft.
            SaveSmartCreateTemp(accid, level, data, draftName);
        }

        /// <summary>
        /// 删除本地草稿
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="level"></param>
        /// <param name="draftName"></param>
        public static void DeleteSmartCreateTemp(long? accid, EDistributionLevel level, string draftName)
        {
            List<SmartCreateTemp> target = new List<SmartCreateTemp>();
            List<SmartCreateTemp> list = LoadSmartCreateTemp();
            if (list != null)
            {
                foreach (var model in list)
                {
                    // All entries with this name, level and account are dropped, so duplicates go
                    // together. A null account id matches only a stored null account id.
                    if (model.TemplateName == draftName && model.DistributionLevel == level && model.AccountId == accid)
                    {
                        continue;
                    }
                    target.Add(model);
                }
            }
            else
            {
                // When the loaded list is null, nothing is written and storage is left as it was.
                return;
            }
            // The list is written back even when no entry was removed.
            DataManager.Methods.SetSmartCreatTempEvent(307, MyJson.SerializeObject(target));
        }

        /// <summary>
        /// 读取本地配置
        /// </summary>
        /// <returns></returns>
        public static List<SmartCreateTemp> LoadSmartCreateTemp()
        {
            string result = DataManager.Methods.GetSmartCreatTempEvent(307);
            // "{}" is an empty JSON object rather than a list, so it is treated the same as no
            // data.
            if (string.IsNullOrEmpty(result) || result.Equals("{}"))
            {
                return new List<SmartCreateTemp>();
            }
            // The second argument is the fallback list passed to MyJson.Deserialize.
            List<SmartCreateTemp> list = MyJson.Deserialize<List<SmartCreateTemp>>(result, new List<SmartCreateTemp>());

            return list;
        }
        /// <summary>
        /// 获取定向包
        /// </summary>
        /// <param name="Accid"></param>
        /// <param name="ModelLevel"></param>
        /// <returns></returns>
        public static List<SmartCreateTemp> LoadSmartCreateTargetingPackages(long Accid,ModelLevel ModelLevel)
        {
            var cmd =  MaterialTargetingPackage.Select();
            // Joins on TargetMd5 so each package row carries its targeting settings; as an inner
            // join, a package with no matching targeting row is left out.
            cmd.InnerJoin(MaterialTargetingPackage, MaterialTargeting, new ColumnPair(MaterialTargetingPackage.TargetMd5, MaterialTargeting.TargetMd5));
            // Keeps only targeting whose option type and objective type, cast to int, match the
            // given level.
            cmd.WhereBuilder = MaterialTargeting.OptTarget == (int)ModelLevel.OptType;
            cmd.WhereBuilder.And(MaterialTargeting.ObjectiveType == (int)ModelLevel.ObjType);
            // The database is picked per account through DBKeyHelper.
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(Accid));
            List<SmartCreateTemp> List = new List<SmartCreateTemp>();
            foreach (var model in reader.Read())
            {
                SmartCreateTargetingModel targetingModel = new SmartCreateTargetingModel();
                targetingModel.Name = (string)model[MaterialTargetingPackage.Name];
                targetingModel.TemplateName = (string)model[MaterialTargetingPackage.Name];
                targetingModel.TargetingPackageId = (long?)model[MaterialTargetingPackage.PackageId];

                // Columns for arrays and enums are stored as JSON text and parsed here; plain text
                // columns such as Platform, Age and NetworkEnv are copied as strings.
                targetingModel.Audiences = MyJson.Deserialize<AudienceType[]>((string)model[MaterialTargeting.Audiences]);
                targetingModel.AudienceTargeting = MyJson.Deserialize<EAudienceTargeting>((string)model[MaterialTargeting.AudienceTargeting]);

                targetingModel.Platform = (string)model[MaterialTargeting.Platform];
                targetingModel.Uminterest = MyJson.Deserialize<long[]>((string)model[MaterialTargeting.UmInterest]);

                targetingModel.AllRegion = MyJson.Deserialize<ERegionType>((string)model[MaterialTargeting.AllRegion]);
                targetingModel.Region = MyJson.Deserialize<int[]>((string)model[MaterialTargeting.Region]);
                targetingModel.RegionPeople = (string)model[MaterialTargeting.RegionPeople];

                targetingModel.Age = (string)model[MaterialTargeting.Age];
                targetingModel.Gender = MyJson.Deserialize<EGender>((string)model[MaterialTargeting.Gender]);
                targetingModel.NetworkEnv = (string)model[MaterialTargeting.NetworkEnv];

                targetingModel.Interest = MyJson.Deserialize<int[]>((string)model[MaterialTargeting.Interest]);
                targetingModel.Word = MyJson.Deserialize<string[]>((string)model[MaterialTargeting.Word]);
                targetingModel.Url = MyJson.Deserialize<string[]>((string)model[MaterialTargeting.Url]);
                targetingModel.App = MyJson.Deserialize<string[]>((string)model[MaterialTargeting.App]);
                targetingModel.Appcategory = MyJson.Deserialize<long[]>((string)model[MaterialTargeting.Appcategory]);

                targetingModel.ConvertFilter = MyJson.Deserialize<EConvertFilter>((string)model[MaterialTargeting.ConvertFilter]);
                SmartCreateTemp targetingTemp = new SmartCreateTemp();
                targetingTemp.AccountId = Accid;
                targetingTemp.TemplateName = (string)model[MaterialTargetingPackage.Name];
                targetingTemp.Data = MyJson.SerializeObject(targetingModel);
                // The null save time, the TargetingPackage type and the Targeting level tell these
                // entries apart from local drafts, which always get a timestamp and the LocalTemp
                // type.
                targetingTemp.AddTemplateTime = null;
                targetingTemp.TempType = ETempType.TargetingPackage;
                targetingTemp.DistributionLevel = EDistributionLevel.Targeting;
                List.Add(targetingTemp);

            }
            return List;
        }

        public static List<string> GetTargetingPackageNames(long Accid)
        {
            // Selects only the Name column with no join or filter, so names of packages at every
            // level count, unlike the filtered list in LoadSmartCreateTargetingPackages.
            var cmd = MaterialTargetingPackage.Select(MaterialTargetingPackage.Name);
            var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(Accid));
            List<string> List = new List<string>();
            foreach (var model in reader.Read())
            {
                List.Add((string)model[MaterialTargetingPackage.Name]);
            }
            return List;
        }

    }
}
