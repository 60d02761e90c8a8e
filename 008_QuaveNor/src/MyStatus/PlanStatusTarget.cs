/*
 * Maps Target plan status codes 100 to 105 into Status slots 0 to 5 in Init, which the constructor
 * calls. Slot n holds code 100 plus n, and InitDic runs last.
 */
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;

namespace QuaveNor.MyStatus
{
    public class PlanStatusTarget : PlanBasicStatus, IStatus
    {
        public PlanStatusTarget()
        {
            Init();
        }

        public void Init()
        {
            Status[00] = new StatusItem(100, "正常");
            Status[01] = new StatusItem(101, "超预算");
            Status[02] = new StatusItem(102, "客户预算超");
            Status[03] = new StatusItem(103, "审核中");
            Status[04] = new StatusItem(104, "审核不通过");
            Status[05] = new StatusItem(105, "素材审核不通过");
            InitDic();
        }
    }
}
