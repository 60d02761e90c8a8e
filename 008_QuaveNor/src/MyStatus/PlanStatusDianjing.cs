/*
 * Translates ad status codes between each advertising platform's own numbering and the Targeting
 * platform's numbering, per device and per material type (account, plan, group, idea, keyword).
 * Each status class fills slots of its inherited Status collection with a StatusItem of code and
 * name, then calls InitDic. StatusManager's static constructor builds one instance per device,
 * material type and platform slot and keeps them in a nested dictionary ending in an array indexed
 * by (int)EPlatform. Every lookup pairs the platform's table with the Targeting table of the same
 * material type, using the slot index that GetIndex reports as the link. ToCode, ToDesc and
 * ToCodeArray go from platform codes to Targeting values. GetCode, GetCodeArray and GetStatus go
 * the other way.
 */
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.Model;
using System.Collections.Generic;

namespace QuaveNor.MyStatus
{
    /// <summary>
    /// 计划状态:电竞通-pc
    /// </summary>
    public class PlanStatusDianjing : PlanBasicStatus, IStatus
    {
        /// <summary>
        /// The constructor runs Init, so the table is filled as soon as the object exists.
        /// StatusManager's static constructor creates a PlanStatusDianjing as the PC plan entry for
        /// Dianjing.
        /// </summary>
        public PlanStatusDianjing()
        {
            this.Init();
        }
        public void Init()
        {
            // Slot positions, not code order, are what pair a status with the Targeting plan
            // status in the same slot. For example, 205 sits in slot 1 and 201 in slot 2, so a
            // Dianjing 205 translates to whatever the Targeting table holds in slot 1.
            this.Status[0] = new StatusItem(200, "有效");
            this.Status[1] = new StatusItem(205, "计划预算不足100");
            this.Status[2] = new StatusItem(201, "推广暂停");
            this.Status[3] = new StatusItem(203, "达到日预算");
            this.Status[4] = new StatusItem(202, "达到推广时段限制");
            this.Status[5] = new StatusItem(204, "账户暂停");
            // InitDic runs after every slot is set, so any new entry belongs above this call so
            // that it is already in place when InitDic runs.
            this.InitDic();
        }
    }

    /// <summary>
    /// 计划状态:电竞通-api
    /// </summary>
    public class PlanApiStatusDianjing : PlanBasicStatus, IStatus
    {
        public PlanApiStatusDianjing()
        {
            this.Init();
        }
        public void Init()
        {
            // Only slots 0 and 2 are set. Slot 2 carries the same code, 201, as the PC plan
            // table's slot 2, but under a different name.
            this.Status[0] = new StatusItem(200, "运行中");
            this.Status[2] = new StatusItem(201, "未开始");
            this.InitDic();
        }
    }
    /// <summary>
    /// 单元状态:电竞通-pc
    /// </summary>
    public class GroupStatusDianjing : GroupBasicStatus, IStatus
    {
        public GroupStatusDianjing()
        {
            this.Init();
        }
        public void Init()
        {
            // Group codes 300–302 fill slots 0–2 in code order, so each maps to the Targeting
            // group status at the same position.
            this.Status[0] = new StatusItem(300, "有效");
            this.Status[1] = new StatusItem(301, "推广暂停");
            this.Status[2] = new StatusItem(302, "未开始");
            this.InitDic();
        }
    }

    /// <summary>
    /// 单元状态:电竞通-api
    /// </summary>
    public class GroupApiStatusDianjing : GroupBasicStatus, IStatus
    {
        public GroupApiStatusDianjing()
        {
            this.Init();
        }
        public void Init()
        {
            // Code 301 sits in slot 1 here, as it does in the PC group table, so both tables
            // translate 301 through the same Targeting slot.
            this.Status[0] = new StatusItem(300, "运行中");
            this.Status[1] = new StatusItem(301, "未开始");
            this.InitDic();
        }
    }

    /// <summary>
    /// 创意状态:电竞通-pc
    /// </summary>
    public class IdeaStatusDianjingPc : IdeaBasicStatus, IStatus
    {
        public IdeaStatusDianjingPc()
        {
            this.Init();
        }
        public void Init()
        {
            // Slots 2–6 are not assigned here. The later codes go into slots 7–10, so 502 pairs
            // with the Targeting idea status in slot 7, not slot 2.
            this.Status[0] = new StatusItem(500, "有效");
            this.Status[1] = new StatusItem(501, "推广暂停");
            this.Status[7] = new StatusItem(502, "企业账户暂停");
            this.Status[8] = new StatusItem(503, "达到单元预算");
            this.Status[9] = new StatusItem(504, "审核未通过");
            this.Status[10] = new StatusItem(505, "账户暂停");

            this.InitDic();
        }
    }

    /// <summary>
    /// 创意状态:电竞通-pc-api
    /// </summary>
    public class IdeaApiStatusDianjingPc : IdeaBasicStatus, IStatus
    {
        public IdeaApiStatusDianjingPc()
        {
            this.Init();
        }
        public void Init()
        {
            // Codes 502 and 504 occupy the same slots, 7 and 9, as in the PC idea table, so they
            // translate to the same Targeting entries even though the names differ.
            this.Status[0] = new StatusItem(500, "运行中");
            this.Status[1] = new StatusItem(501, "未开始");
            this.Status[7] = new StatusItem(502, "审核不通过");
            this.Status[9] = new StatusItem(504, "审核中");
            this.InitDic();
        }
    }

    /// <summary>
    /// 创意状态:电竞通-mb
    /// </summary>
    public class IdeaStatusDianjingMb : IdeaBasicStatus, IStatus
    {
        public IdeaStatusDianjingMb()
        {
            this.Init();
        }
        public void Init()
        {
            // "有效" sits in slot 11 here, not slot 0 as on PC, so a mobile 550 translates through
            // the Targeting idea status in slot 11.
            this.Status[11] = new StatusItem(550, "有效");
            this.Status[1] = new StatusItem(551, "推广暂停");
            this.Status[7] = new StatusItem(552, "账户不可编辑");
            this.Status[12] = new StatusItem(553, "账户已暂停");
            this.Status[8] = new StatusItem(554, "达到单元预算");
            this.Status[10] = new StatusItem(555, "账户暂停");
            this.InitDic();
        }
    }

    /// <summary>
    /// 创意状态:电竞通-mb-api
    /// </summary>
    public class IdeaApiStatusDianjingMb : IdeaBasicStatus, IStatus
    {
        public IdeaApiStatusDianjingMb()
        {
            this.Init();
        }
        public void Init()
        {
            // Code 552 goes into slot 14 here but into slot 7 in the mobile idea table, so the
            // same code translates to different Targeting slots depending on which table is asked.
            this.Status[0] = new StatusItem(550, "运行中");
            this.Status[1] = new StatusItem(551, "未开始");
            this.Status[14] = new StatusItem(552, "审核不通过");
            this.InitDic();
        }
    }


    /// <summary>
    /// 关键词状态:电竞通-pc
    /// </summary>
    public class KeywordStatusDianjingPc : KeywordBasicStatus, IStatus
    {
        public KeywordStatusDianjingPc()
        {
            this.Init();
        }
        public void Init()
        {
            // Slots 1–12 hold the 400–405 codes and 452. Slots 13–16 hold 450–454, the codes the
            // mobile keyword table also uses, in the same slots, except that 451 sits in slot 14
            // here but in slot 12 on mobile.
            this.Status[1] = new StatusItem(400, "有效");
            this.Status[2] = new StatusItem(401, "推广暂停");//单元暂停
            this.Status[4] = new StatusItem(405, "被屏蔽");//定向屏蔽
            this.Status[6] = new StatusItem(403, "审核不通过");
            this.Status[10] = new StatusItem(452, "异常");
            this.Status[11] = new StatusItem(402, "企业账户暂停");
            this.Status[12] = new StatusItem(404, "审核未通过");

            // The name "有效" now appears in slots 1 and 13, and "审核未通过" in slots 12 and 14. A
            // lookup by name, as in the string overload of StatusManager.ToCode, can therefore
            // land on only one slot of each pair.
            this.Status[13] = new StatusItem(450, "有效");
            this.Status[14] = new StatusItem(451, "审核未通过");
            this.Status[15] = new StatusItem(453, "达到日预算");
            this.Status[16] = new StatusItem(454, "达到计划预算");
            this.InitDic();
        }
    }

    /// <summary>
    /// 关键词状态:电竞通-pc-api
    /// </summary>
    public class KeywordApiStatusDianjingPc : KeywordBasicStatus, IStatus
    {
        public KeywordApiStatusDianjingPc()
        {
            this.Init();
        }
        public void Init()
        {
            // These slots and codes match the PC keyword table for 400, 401, 405, 402 and 404,
            // with different names. Slots 6, 10 and 13–16 are not assigned here.
            this.Status[1] = new StatusItem(400, "运行中");
            this.Status[2] = new StatusItem(401, "未开始");//单元暂停
            this.Status[4] = new StatusItem(405, "定向屏蔽");//定向屏蔽
            this.Status[11] = new StatusItem(402, "审核不通过");
            this.Status[12] = new StatusItem(404, "审核中");
            this.InitDic();
        }
    }


    /// <summary>
    /// 关键词状态:电竞通-mb
    /// </summary>
    public class KeywordStatusDianjingMb : KeywordBasicStatus, IStatus
    {
        public KeywordStatusDianjingMb()
        {
            this.Init();
        }
        public void Init()
        {
            // Only the 450–454 codes are registered. Slots 1–9 and 11 are not assigned, so the
            // mobile keyword table translates to Targeting slots 10, 12, 13, 15 and 16 only.
            this.Status[13] = new StatusItem(450, "有效");
            this.Status[10] = new StatusItem(452, "异常");
            this.Status[12] = new StatusItem(451, "审核未通过");
            this.Status[15] = new StatusItem(453, "达到日预算");
            this.Status[16] = new StatusItem(454, "达到计划预算");
            this.InitDic();
        }
    }

    /// <summary>
    /// 关键词状态:电竞通-mb-api
    /// </summary>
    public class KeywordApiStatusDianjingMb : KeywordBasicStatus, IStatus
    {
        public KeywordApiStatusDianjingMb()
        {
            this.Init();
        }
        public void Init()
        {
            // A single slot, 13, is filled, carrying code 450.
            this.Status[13] = new StatusItem(450, "运行中");
            this.InitDic();
        }
    }
    /// <summary>
    /// 状态管理器
    /// </summary>
    public static class StatusManager
    {
        /// <summary>
        /// 状态管理器
        /// </summary>
        static readonly Dictionary<EDevice, Dictionary<EMaterialType, IStatus[]>> dict;
        /// <summary>
        /// The static constructor runs once, before the first use of StatusManager. Each inner
        /// array has 12 slots indexed by (int)EPlatform, so a platform value outside 0–11 makes
        /// every lookup method throw IndexOutOfRangeException.
        /// </summary>
        static StatusManager()
        {
            dict = new Dictionary<EDevice, Dictionary<EMaterialType, IStatus[]>>();

            #region 电脑端

            dict[EDevice.PC] = new Dictionary<EMaterialType, IStatus[]>();
            //账户
            dict[EDevice.PC][EMaterialType.Account] = new IStatus[12];
            // The Targeting entry of each material type is the reference table that all the
            // conversion methods translate through.
            dict[EDevice.PC][EMaterialType.Account][(int)EPlatform.Targeting] = new AccountStatusTarget();
            dict[EDevice.PC][EMaterialType.Account][(int)EPlatform.Baidu] = new AccountStatusBaidu();
            dict[EDevice.PC][EMaterialType.Account][(int)EPlatform.Dianjing] = new AccountStatusDianjing();
            dict[EDevice.PC][EMaterialType.Account][(int)EPlatform.Velsalix] = new AccountStatusVelsalix();
            dict[EDevice.PC][EMaterialType.Account][(int)EPlatform.Sogou] = new AccountStatusSogou();

            //计划
            dict[EDevice.PC][EMaterialType.Plan] = new IStatus[12];
            dict[EDevice.PC][EMaterialType.Plan][(int)EPlatform.Targeting] = new PlanStatusTarget();
            dict[EDevice.PC][EMaterialType.Plan][(int)EPlatform.Baidu] = new PlanStatusBaidu();
            dict[EDevice.PC][EMaterialType.Plan][(int)EPlatform.Dianjing] = new PlanStatusDianjing();
            dict[EDevice.PC][EMaterialType.Plan][(int)EPlatform.Velsalix] = new PlanStatusVelsalix();
            dict[EDevice.PC][EMaterialType.Plan][(int)EPlatform.Sogou] = new PlanStatusSogou();

            //单元
            dict[EDevice.PC][EMaterialType.Group] = new IStatus[12];
            dict[EDevice.PC][EMaterialType.Group][(int)EPlatform.Targeting] = new GroupStatusTarget();
            dict[EDevice.PC][EMaterialType.Group][(int)EPlatform.Baidu] = new GroupStatusBaidu();
            dict[EDevice.PC][EMaterialType.Group][(int)EPlatform.Dianjing] = new GroupStatusDianjing();
            dict[EDevice.PC][EMaterialType.Group][(int)EPlatform.Velsalix] = new GroupStatusVelsalix();
            dict[EDevice.PC][EMaterialType.Group][(int)EPlatform.Sogou] = new GroupStatusSogou();

            //创意
            dict[EDevice.PC][EMaterialType.Idea] = new IStatus[12];
            dict[EDevice.PC][EMaterialType.Idea][(int)EPlatform.Targeting] = new IdeaStatusTarget();
            dict[EDevice.PC][EMaterialType.Idea][(int)EPlatform.Baidu] = new IdeaStatusBaidu();
            dict[EDevice.PC][EMaterialType.Idea][(int)EPlatform.Dianjing] = new IdeaStatusDianjingPc();
            dict[EDevice.PC][EMaterialType.Idea][(int)EPlatform.Velsalix] = new IdeaStatusVelsalix();
            dict[EDevice.PC][EMaterialType.Idea][(int)EPlatform.Sogou] = new IdeaStatusSogou();

            //关键词
            dict[EDevice.PC][EMaterialType.Keyword] = new IStatus[12];
            dict[EDevice.PC][EMaterialType.Keyword][(int)EPlatform.Targeting] = new KeywordStatusTarget();
            dict[EDevice.PC][EMaterialType.Keyword][(int)EPlatform.Baidu] = new KeywordStatusBaidu();
            dict[EDevice.PC][EMaterialType.Keyword][(int)EPlatform.Dianjing] = new KeywordStatusDianjingPc();
            dict[EDevice.PC][EMaterialType.Keyword][(int)EPlatform.Velsalix] = new KeywordStatusVelsalix();
            dict[EDevice.PC][EMaterialType.Keyword][(int)EPlatform.Sogou] = new KeywordStatusSogou();

            #endregion 电脑端


            #region 移动端

            // Mobile registers only Idea and Keyword, and fills only the Dianjing slot of each.
            // Any other material type on Mobile fails the TryGetValue on mType in the lookup
            // methods.
            dict[EDevice.Mobile] = new Dictionary<EMaterialType, IStatus[]>();
            //创意
            dict[EDevice.Mobile][EMaterialType.Idea] = new IStatus[12];
            dict[EDevice.Mobile][EMaterialType.Idea][(int)EPlatform.Dianjing] = new IdeaStatusDianjingMb();

            //关键词
            dict[EDevice.Mobile][EMaterialType.Keyword] = new IStatus[12];
            dict[EDevice.Mobile][EMaterialType.Keyword][(int)EPlatform.Dianjing] = new KeywordStatusDianjingMb();

            #endregion 移动端
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static int? ToCode(EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
        {
            // The chain is: device dictionary, then the material-type array, then the platform
            // table. GetIndex finds the input code's slot there, and the Targeting table's item at
            // that slot supplies the result. Any missing level returns null. For example,
            // ToCode(Dianjing, Plan, 205) finds 205 in slot 1 of PlanStatusDianjing and returns
            // the code of the Targeting plan status in slot 1.
            if (!code.HasValue)
                return null;
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return null;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return null;
            // Both tables come from the same array, so the platform and Targeting entries always
            // belong to the same device and material type.
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return null;

            int index = status.GetIndex(code.Value);
            // A result of -1 from GetIndex is treated as not found.
            if (index == -1)
                return null;
            var val = statusTar.GetItem(index);
            // The result is null when the Targeting table has no item at the matched slot.
            return val?.Code;
        }

        /// <summary>
        /// 转换为状态码, for callers that name the platform as Prilarix.Common.EPlatform (the Baidu
        /// account adapter): the two platform enums share their numbers.
        /// </summary>
        public static int? ToCode(Prilarix.Common.EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
            => ToCode((EPlatform)(int)plat, mType, code, device);

        /// <summary>
        /// 转换为状态名称
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static string ToDesc(EPlatform plat, EMaterialType mType, int? code, EDevice device = EDevice.PC)
        {
            // The name returned comes from the Targeting table, not from the platform's table.
            // Every failure, including a null code, yields an empty string instead of null.
            if (!code.HasValue)
                return "";
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return "";
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return "";
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return "";

            int index = status.GetIndex(code.Value);
            if (index == -1)
                return "";
            var val = statusTar.GetItem(index);
            return val?.Name ?? "";
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static int[] ToCodeArray(EPlatform plat, EMaterialType mType, int[] codes, EDevice device = EDevice.PC)
        {
            // A missing device, material type or table yields null. An input array that is null or
            // empty only yields an empty array once those lookups succeed.
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return null;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return null;
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return null;
            if (codes == null || codes.Length == 0)
                return new int[] { };

            List<int> retList = new List<int>();
            foreach (var item in codes)
            {
                // An input is kept only when GetItem returns an item. The output can therefore be
                // shorter than codes, and its positions need not match the inputs.
                int index = status.GetIndex(item);
                var val = statusTar.GetItem(index);
                if (val != null)
                    retList.Add(val.Code);
            }
            return retList.ToArray();
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static int GetCode(EPlatform plat, EMaterialType mType, int code, EDevice device = EDevice.PC)
        {
            // This runs in the reverse direction of ToCode: a Targeting code is found in the
            // Targeting table, and the platform's item at that slot gives the result. Every
            // failure returns -1.
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return -1;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return -1;
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return -1;

            // For example, a Targeting idea code found in slot 7 returns 502 for Dianjing on PC,
            // read from IdeaStatusDianjingPc slot 7.
            int index = statusTar.GetIndex(code);
            if (index == -1)
                return -1;
            var val = status.GetItem(index);
            return val?.Code ?? -1;
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static int[] GetCodeArray(EPlatform plat, EMaterialType mType, int[] codes, EDevice device = EDevice.PC)
        {
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return null;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return null;
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            // A null codes array returns null here, whereas ToCodeArray returns an empty array for
            // it.
            if (codes == null || status == null || statusTar == null)
                return null;
            if (codes.Length == 0)
                return new int[] { };

            List<int> retList = new List<int>();
            foreach (var item in codes)
            {
                // Each input is a Targeting code, and it is kept unchanged when the platform has
                // an item in the same slot. The result is therefore a filtered copy of the input,
                // not a set of translated codes.
                int index = statusTar.GetIndex(item);
                var val = status.GetItem(index);
                if (val != null)
                    retList.Add(item);
            }
            return retList.ToArray();
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static int ToCode(EPlatform plat, EMaterialType mType, string desc, EDevice device = EDevice.PC)
        {
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return -1;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return -1;
            var status = iMDict[(int)plat];
            // The Targeting table is always read from the PC dictionary, whatever the device.
            // Mobile names therefore translate to PC Targeting codes. This indexer throws if mType
            // is not registered under PC, but all five material types are.
            var statusTar = StatusManager.dict[EDevice.PC][mType][(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return -1;

            // The match is by name. In tables where a name appears in two slots, such as the PC
            // keyword table, only one of those slots can be reached this way.
            int index = status.GetIndex(desc);
            if (index == -1)
                return -1;
            var val = statusTar.GetItem(index);
            return val?.Code ?? -1;
        }

        /// <summary>
        /// 转换为状态码
        /// </summary>
        /// <param name="mType">物料类型</param>
        /// <param name="code">输入状态码</param>
        /// <returns></returns>
        public static StatusItem GetStatus(EPlatform plat, EMaterialType mType, int code, EDevice device = EDevice.PC)
        {
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return null;
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return null;
            var status = iMDict[(int)plat];
            var statusTar = iMDict[(int)EPlatform.Targeting];
            if (status == null || statusTar == null)
                return null;

            // A Targeting code is turned into the platform's whole StatusItem, so both its code
            // and its name come back. A null result means no match was found.
            int index = statusTar.GetIndex(code);
            if (index == -1)
                return null;
            return status.GetItem(index);
        }

        /// <summary>
        /// 获取状态码
        /// </summary>
        /// <param name="mType"></param>
        /// <param name="device"></param>
        /// <param name="plat"></param>
        /// <returns></returns>
        public static List<StatusItem> GetStatusByLevel(EMaterialType mType, EDevice device = EDevice.PC, EPlatform plat = EPlatform.Targeting)
        {
            // By default this returns the Targeting PC table. A missing device, material type or
            // table gives an empty list instead of null.
            if (!StatusManager.dict.TryGetValue(device, out Dictionary<EMaterialType, IStatus[]> mDict))
                return new List<StatusItem>();
            if (!mDict.TryGetValue(mType, out IStatus[] iMDict))
                return new List<StatusItem>();
            var status = iMDict[(int)plat];
            if (status == null || status.Status == null)
                return new List<StatusItem>();
            // The list is new, so callers may add or remove entries without changing the shared
            // table, but the StatusItem objects in it are the table's own instances.
            return new List<StatusItem>(status.Status);
        }
    }
}
