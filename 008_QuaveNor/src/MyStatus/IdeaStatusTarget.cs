/*
 * Loads the Target idea status codes 300 to 314 into Status slots 0 to 14 in Init and ends with
 * InitDic. The constructor calls Init, and each slot holds code 300 plus its index.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class IdeaStatusTarget : IdeaBasicStatus, IStatus
    {
        public IdeaStatusTarget()
        {
            Init();
        }

        public void Init()
        {
            Status[00] = new StatusItem(300, "正常");
            Status[01] = new StatusItem(301, "超预算");
            Status[02] = new StatusItem(302, "覆盖量不足");
            Status[03] = new StatusItem(303, "审核中");
            Status[04] = new StatusItem(304, "覆盖量不足");
            Status[05] = new StatusItem(305, "超预算");
            Status[06] = new StatusItem(306, "审核不通过");
            Status[07] = new StatusItem(307, "附加关键词不足");
            Status[08] = new StatusItem(308, "超客户预算");
            Status[09] = new StatusItem(309, "素材过期");
            Status[10] = new StatusItem(310, "素材待提交");
            // Several labels repeat, as with 300 and 311, 301 and 305, and 302 and 304, so a label
            // alone does not tell which code it came from.
            Status[11] = new StatusItem(311, "正常");
            Status[12] = new StatusItem(312, "投放时间外");
            Status[13] = new StatusItem(313, "渠道不可用");
            Status[14] = new StatusItem(314, "预估转化量不足");
            InitDic();
        }
    }
}
