/*
 * Fills the inherited Status slots with the Target account status codes and labels. The
 * constructor only calls Init, which assigns slots 0 to 20 and then calls InitDic.
 */
using QuaveNor.Interface;
using QuaveNor.Model;

namespace QuaveNor.MyStatus
{
    /// <summary>
    /// 巨量账户状态
    /// </summary>
    public class AccountStatusTarget : AccountBasicStatus, IStatus
    {
        /// <summary>
        /// 巨量账户状态
        /// </summary>
        public AccountStatusTarget()
        {
            Init();
        }

        /// <summary>
        /// Init is public, so it can be called again; a repeat call rewrites the same 21 slots with
        /// the same values and runs InitDic a second time.
        /// </summary>
        public void Init()
        {
            // Each code equals its slot index, so slot n holds code n. Labels repeat across codes,
            // such as 4 and 6 or 13, 16 and 17, so a label alone does not identify one code.
            Status[00] = new StatusItem(0, "正处于推广期");
            Status[01] = new StatusItem(1, "预算不足");
            Status[02] = new StatusItem(2, "服务暂停");
            Status[03] = new StatusItem(3, "核算过期");
            Status[04] = new StatusItem(4, "待激活");
            Status[05] = new StatusItem(5, "合同审核中");
            Status[06] = new StatusItem(6, "待激活");
            Status[07] = new StatusItem(7, "账号主体审核中");
            Status[08] = new StatusItem(8, "审核不通过");
            Status[09] = new StatusItem(9, "主体审核不通过");
            Status[10] = new StatusItem(10, "主体资质审核不通过");
            Status[11] = new StatusItem(11, "账户待激活");
            Status[12] = new StatusItem(12, "审核不通过");
            Status[13] = new StatusItem(13, "账户暂停");
            Status[14] = new StatusItem(14, "正常合作");
            Status[15] = new StatusItem(15, "长期未营业");
            Status[16] = new StatusItem(16, "账户暂停");
            Status[17] = new StatusItem(17, "账户暂停");
            Status[18] = new StatusItem(18, "审核中");
            Status[19] = new StatusItem(19, "资料审核中");
            Status[20] = new StatusItem(20, "合同预算不足");
            InitDic();
        }
    }
}
