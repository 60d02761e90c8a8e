/*
 * Loads Target keyword status codes 400 to 418 into Status slots 0 to 18 in Init, which the
 * constructor calls, and finishes with InitDic. Slot n holds code 400 plus n.
 */
using QuaveNor.Interface;
using QuaveNor.Model;

namespace QuaveNor.MyStatus
{
    public class KeywordStatusTarget : KeywordBasicStatus, IStatus
    {
        public KeywordStatusTarget()
        {
            Init();
        }

        public void Init()
        {
            // Labels repeat across codes, such as 超预算 for 402, 406 and 409, and 正常 for 401 and
            // 413, so a label does not pin down one code.
            Status[00] = new StatusItem(400, "账户暂停");
            Status[01] = new StatusItem(401, "正常");
            Status[02] = new StatusItem(402, "超预算");
            Status[03] = new StatusItem(403, "覆盖量不足");
            Status[04] = new StatusItem(404, "审核中");
            Status[05] = new StatusItem(405, "覆盖量不足");
            Status[06] = new StatusItem(406, "超预算");
            Status[07] = new StatusItem(407, "审核不通过");
            Status[08] = new StatusItem(408, "计划暂停");
            Status[09] = new StatusItem(409, "超预算");
            Status[10] = new StatusItem(410, "待投放");
            Status[11] = new StatusItem(411, "附加创意不足");
            Status[12] = new StatusItem(412, "超客户预算");
            Status[13] = new StatusItem(413, "正常");
            Status[14] = new StatusItem(414, "超客户预算");
            Status[15] = new StatusItem(415, "素材报错");
            Status[16] = new StatusItem(416, "投放时间外");
            Status[17] = new StatusItem(417, "广告组暂停");
            Status[18] = new StatusItem(418, "推广计划暂停");
            InitDic();
        }
    }
}
