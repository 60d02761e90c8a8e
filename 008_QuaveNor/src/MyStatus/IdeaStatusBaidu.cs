/*
 * Sets the Baidu idea status codes 51 to 57 into Status slots 0 to 6 in Init. The constructor
 * calls Init, and Init ends by calling InitDic.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class IdeaStatusBaidu : IdeaBasicStatus, IStatus
    {
        public IdeaStatusBaidu()
        {
            Init();
        }

        public void Init()
        {
            Status[0] = new StatusItem(51, "有效");
            Status[1] = new StatusItem(52, "已删除");
            Status[2] = new StatusItem(53, "暂停");
            Status[3] = new StatusItem(54, "审核中");
            // This entry shares its label with code 53, so the two differ only by code.
            Status[4] = new StatusItem(55, "暂停");
            Status[5] = new StatusItem(56, "审核未通过");
            Status[6] = new StatusItem(57, "搜索引擎暂停");
            InitDic();
        }
    }
}
