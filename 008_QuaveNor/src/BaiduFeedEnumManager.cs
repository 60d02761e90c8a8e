/*
 * Converts numeric codes of Baidu feed ad fields to their display names and back, using lookup
 * tables held as JSON text in static fields. GetSource chooses a table by its BaiduFeedEnum value,
 * deserializes it into BaiduFeedEnumModel entries (code, name, desc) and caches the list in the
 * shared Data dictionary. GetDescByCode, GetCodeByDesc and GetItemByCode take the lock on Data,
 * fill the cache through GetSource on a miss, then search the list with List.Find, so the first
 * matching entry wins. Failures are logged and become a default result: an empty string, -1 or
 * null.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor
{
    /// <summary>
    /// 百度信息流数字与文字转换
    /// </summary>
    public partial class BaiduFeedEnumManager
    {

        #region 枚举类型定义
        /// <summary>
        /// Each field in this region is set once, when the type is initialized, from the call
        /// shown, and holds JSON text that GetSource deserializes into a list of BaiduFeedEnumModel
        /// the first time its enum type is requested.
        /// </summary>
        private static string AccountBalancePackage = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(123890);

        /* 0:未开通
1:通过
2:待审核 */
        private static string AccountUaStatus = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(124058);

        /* 0:预算不足
1:审核拒绝
2:提交申请
3:审核中
4:审核确认（可上线，未生效）
5:审核完成
6:计费完成
7:内部垫付
8:暂停推广
9:计费异常 */
        private static string AccountStatus = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(129594);


        /* 计划支付方式名称 */
        private static string FTypes = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(124224);

        /* 优化开关 优化开关
0：OFF 关闭
1：PC采点 PC采点
2：CONVERT（已开放采集商桥和集客框，如需采集其他地区或转化位置请联系运营同学） pc集客框
3：WAP WAP采点 */
        private static string GroupAutoOptStra = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(126008);

        /// <summary>
        /// Table for BaiduFeedEnum.GroupBidType, parsed only by the matching case in GetSource.
        /// </summary>
        private static string GroupBidType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(125636);

        /* 推广物料类型：
**ETS-1**
品牌营销（包含以下6种场景）：
(1)闪投聚光-移动（含闪投闪屏）
(2)闪投焦点-PC
(3)闪投焦点-移动
(4)推荐聚光-移动（含推荐闪屏）
(5)品专-移动
(6)剧场聚屏
**ETS-2**
快速搜索（推广以下场景）：
(1)信息流-搜索(7)
(2)视频搜索 */
        private static string GroupProductTypes = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(125534);



        /* 1为视频创意，2为图片创意，7为文字创意 */
        private static string IdeaStype = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(128034);

        /* OCPC深度出价目标类型：
0：目标拆解，系统自动根据CPA和经验值拆解为三级；
1：自定义拆解，广告主手动输入三级转化目标 */
        private static string OcpcDeepTransType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(127562);

        /* OCPC计费方式：
1：展现计费(CPM)
2：点击计费(CPC) */
        private static string OcpcPayMode = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(127456);

        /* OCPC转化形式
1：网页商桥
2：百度小程序
3：网页集客
4：应用下载
9：所有
10：建站工具
11：DR广告 */
        private static string OcpcTransForm = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(126208);

        /// <summary>
        /// Table for BaiduFeedEnum.OcpcTransType, parsed only by the matching case in GetSource.
        /// </summary>
        private static string OcpcTransType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(126626);

        /* 计划预算种类，101表示账户转入型，102表示账户领取型 */
        private static string PlanBgtclType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(124840);

        /* 计划预算类型 不限 PLAN_NONE 每天均分 PLAN_AVERAGE 分时折扣 PLAN_TIMEFR */
        private static string PlanBsType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(125272);

        /* 计划所属行业 */
        private static string PlanSubject = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(124984);

        /// <summary>
        /// Table for BaiduFeedEnum.PlanType, used the same way as the fields above.
        /// </summary>
        private static string PlanType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(125430);

        /// <summary>
        /// Table for BaiduFeedEnum.PlanObjective, used the same way as the fields above.
        /// </summary>
        private static string PlanObjective = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(129376);

        /// <summary>
        /// Table for BaiduFeedEnum.IdeaType, which is a separate table from IdeaStype above.
        /// </summary>
        private static string IdeaType = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(129484);

        /* 
NORMAL：有效
BAIDU_PAUSE_ALL：账户暂停
USER_PAUSE：暂停
BAIDU_PAUSE：系统暂停
BUDGET_PAUSE：每天预算已达上限
BUDGET_EXCEED：超出账户预算
REACH_PPRICE：账户欠费
DELETE：已删除 */
        private static string PlanStatus = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(130000);

        /* 
NORMAL：有效
BAIDU_PAUSE：系统暂停
PLAN_PAUSE：计划暂停
USER_PAUSE：用户暂停
DELETE：已删除 */
        private static string GroupStatus = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(130484);

        /* 1:有效
2:暂停
3:被删除
4:不宜推广
5:创意审核不通过
10:单元暂停
12:账户欠费
13:计划暂停
14:预算不足
15:预算已达上限
16:账户暂停
17:账户余额超预算
18:日预算已满（自定义推广时间）
20:工信部暂停推广 */
        private static string IdeaStatus = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(130646);

        /* 推广位置
0：PC搜索（结果页左侧）
1：PC搜索（结果页右侧）
4：PC搜索（结果页左侧以及右侧）
2：WAP搜索（结果上端）
3：WAP搜索（结果下端）
8：WAP搜索（结果上端以及下端）
5：PC and WAP 结果页左侧或上端
6：PC and WAP 结果页右侧或下端
7：PC and WAP 结果页左侧以及右侧或上端以及下端 */
        private static string IdeaWeb = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(130950);

        /* 指标元宝的枚举值(在构造指标元宝时使用)
nshow: 展现量
nclick: 点击量
clkRate: 点击率
flux_1: 目标转化价格
flux_5: 目标转化量
flux_7: 移动展现通过率
flux_10: 日预算
costRate: 点击均价
nbidrank: 排名
cost: 消费 */
        private static string SymbolFields = j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(132148);

        #endregion

        /// <summary>
        /// Lazy cache from feed enum type to its parsed list, filled on first lookup and never
        /// cleared. It is a plain Dictionary, so every read and write of it locks on the dictionary
        /// itself.
        /// </summary>
        private static Dictionary<BaiduFeedEnum, List<BaiduFeedEnumModel>> Data = new Dictionary<BaiduFeedEnum, List<BaiduFeedEnumModel>>();

        /// <summary>
        /// 通过Code去描述名
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="Code"></param>
        /// <returns>描述名</returns>
        public static string GetDescByCode(BaiduFeedEnum aType, int Code)
        {
            // Everything, including a null cached list, runs inside try, so this method never
            // throws to its caller.
            try
            {
                List<BaiduFeedEnumModel> aList = null;
                // The lock covers only the cache check and fill. The Find below runs without it,
                // on a list that no code here changes once it is stored.
                lock (Data)
                if (!Data.TryGetValue(aType, out aList))
                {
                    // GetSource takes the same lock again, which Monitor allows on the same
                    // thread, and caches the list itself, so this line stores the same list a
                    // second time. If GetSource fails it returns null, and this line caches that
                    // null.
                    Data[aType] = aList = GetSource(aType);
                }

                // A null list makes Find throw NullReferenceException, which the catch turns into
                // an empty string. When codes repeat, the first entry in list order is used: with
                // entries (1, "A") and (1, "B"), code 1 gives "A".
                var result = aList.Find(m => m.code == Code);
                // An unknown code also gives an empty string, the same result as a failure.
                string sResult = "";
                if (result != null)
                {
                    sResult = result.name;
                }
                return sResult;
            }
            catch (Exception ex)
            {
                // All three lookups and GetSource log under this same category string.
                LogProvider.Error("百度信息流前端数据监听", ex);
                return string.Empty;
            }
        }


        /// <summary>
        /// 通过描述名去取Code
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aName"></param>
        /// <returns></returns>
        public static int GetCodeByDesc(BaiduFeedEnum aType, string aName)
        {
            // As in GetDescByCode, every failure is caught here and becomes -1.
            try
            {
                List<BaiduFeedEnumModel> aList = null;
                lock (Data)
                if (!Data.TryGetValue(aType, out aList))
                {
                    // This is the same fill as in GetDescByCode, and a null from GetSource is
                    // cached here as well.
                    Data[aType] = aList = GetSource(aType);
                }

                // string.Equals(string) compares ordinally and case-sensitively, so the name must
                // match exactly. A null aName never matches. An entry whose name is null throws,
                // and the catch turns that into -1.
                var result = aList.Find(m => m.name.Equals(aName));
                // -1 stands for "not found" and is also the error result, so a table entry whose
                // code is -1 cannot be told apart from a miss.
                int isResult = -1;
                if (result != null)
                {
                    isResult = result.code;
                }
                // When names repeat, the code of the first matching entry in list order is
                // returned.
                return isResult;
            }
            catch (Exception ex)
            {
                LogProvider.Error("百度信息流前端数据监听", ex);
                return -1;
            }
        }


        /// <summary>
        /// 获取BaiduEntityEnum根据code
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="Code"></param>
        /// <returns></returns>
        public static BaiduFeedEnumModel GetItemByCode(BaiduFeedEnum aType, int Code)
        {
            // Unlike the two methods above, a miss and a failure both give null here.
            try
            {
                List<BaiduFeedEnumModel> result = null;
                lock (Data)
                if (!Data.TryGetValue(aType, out result))
                {
                    // This is the same fill as in the other lookups, and a failed GetSource leaves
                    // null cached for this type.
                    Data[aType] = result = GetSource(aType);
                }
                // Find returns the element held in the cached list, not a copy, so any field a
                // caller sets on it shows in later lookups of every method here.
                var anyCode = result.Find(m => m.code == Code);
                return anyCode;
            }
            catch (Exception ex)
            {
                LogProvider.Error("百度信息流前端数据监听", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取组别
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static List<BaiduFeedEnumModel> GetSource(BaiduFeedEnum aType)
        {
            // This method works both as the loader used by the lookups and as a public way to get
            // a whole table. The list it returns is the cached instance.
            List<BaiduFeedEnumModel> aModels = null;
            try
            {
                // Deserialization runs while the lock is held, so first calls for different types
                // from several threads wait for one another.
                lock (Data)
                if (!Data.TryGetValue(aType, out aModels))
                {
                    // An enum value with no case or classify table leaves aModels null, and that null is cached, so
                    // the type stays unresolved for the process lifetime.
                    switch (aType)
                    {
                        case BaiduFeedEnum.AccountBalancePackage:
                            // The remaining cases follow the same pattern: each enum value has its
                            // own field, and MyJson turns that field's JSON text into the list.
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(AccountBalancePackage);
                            break;
                        case BaiduFeedEnum.AccountUaStatus:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(AccountUaStatus);
                            break;
                        case BaiduFeedEnum.AccountStatus:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(AccountStatus);
                            break;
                        case BaiduFeedEnum.FTypes:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(FTypes);
                            break;
                        case BaiduFeedEnum.GroupAutoOptStra:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(GroupAutoOptStra);
                            break;
                        case BaiduFeedEnum.GroupBidType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(GroupBidType);
                            break;
                        case BaiduFeedEnum.GroupProductTypes:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(GroupProductTypes);
                            break;
                        case BaiduFeedEnum.IdeaStype:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(IdeaStype);
                            break;
                        case BaiduFeedEnum.OcpcDeepTransType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(OcpcDeepTransType);
                            break;
                        case BaiduFeedEnum.OcpcPayMode:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(OcpcPayMode);
                            break;
                        case BaiduFeedEnum.OcpcTransForm:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(OcpcTransForm);
                            break;
                        case BaiduFeedEnum.OcpcTransType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(OcpcTransType);
                            break;
                        case BaiduFeedEnum.PlanBgtclType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanBgtclType);
                            break;
                        case BaiduFeedEnum.PlanBsType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanBsType);
                            break;
                        case BaiduFeedEnum.PlanSubject:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanSubject);
                            break;
                        case BaiduFeedEnum.PlanType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanType);
                            break;
                        case BaiduFeedEnum.PlanObjective:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanObjective);
                            break;
                        case BaiduFeedEnum.IdeaType:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(IdeaType);
                            break;
                        case BaiduFeedEnum.PlanStatus:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(PlanStatus);
                            break;
                        case BaiduFeedEnum.GroupStatus:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(GroupStatus);
                            break;
                        case BaiduFeedEnum.IdeaStatus:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(IdeaStatus);
                            break;
                        case BaiduFeedEnum.IdeaWeb:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(IdeaWeb);
                            break;
                        case BaiduFeedEnum.SymbolFields:
                            aModels = MyJson.Deserialize<List<BaiduFeedEnumModel>>(SymbolFields);
                            break;
                        default:
                            // Any enum value without a case above goes to ClassifySource, and its
                            // result is cached the same way.
                            aModels = ClassifySource(aType);
                            break;
                       
                    }
                    // If deserialization throws, this store is skipped, so a direct call to
                    // GetSource tries again. The lookups above still cache the null that the catch
                    // returns.
                    Data[aType] = aModels;
                }
                // A type already in the cache returns its stored entry without parsing, and this
                // includes a stored null.
                return aModels;
            }
            catch (Exception ex)
            {
                // Returning null instead of throwing means the lookups cache null and then fail in
                // Find, which ends in their own default results.
                LogProvider.Error("百度信息流前端数据监听", ex);
                return null;
            }
        }

    }


    /// <summary>
    /// 百度关键枚举类Model
    /// </summary>
    public partial class BaiduFeedEnumModel
    {
        /// <summary>
        /// 描述编号
        /// </summary>
        public int code;

        /// <summary>
        /// 描述标题
        /// </summary>
        public string name;

        /// <summary>
        /// 描述的名称
        /// </summary>
        public string desc;

    }
}
