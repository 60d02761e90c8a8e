/*
 * Fills the BasicStatus slot tables with a second set of items, one class per level, using the
 * same slot counts as the other status classes but its own codes. Each class writes chosen slots
 * in its constructor and then calls InitDic, so the code and name maps match the slots.
 */
using QuaveNor.Model;

namespace QuaveNor.MyStatus
{
    public class AccountStatusVelsalix : AccountBasicStatus, SDK.Interface.IStatus
    {
        public AccountStatusVelsalix()
        {
            InitStatus();
        }
        /// <summary>
        /// Slots 5, 16 and 17 all get the 215234 argument, with codes 0, 1 and 2. Code lookups stay
        /// distinct, but if those names come out equal, the name map keeps only slot 17, because
        /// InitDic scans upward.
        /// </summary>
        private void InitStatus()
        {
            this.Status[1] = new StatusItem(100, 215214.To());
            this.Status[2] = new StatusItem(21, 215222.To());
            this.Status[3] = new StatusItem(11, 215464.To());
            this.Status[5] = new StatusItem(0, 215234.To());
            this.Status[10] = new StatusItem(12, 215478.To());
            this.Status[16] = new StatusItem(1, 215234.To());
            this.Status[17] = new StatusItem(2, 215234.To());
            this.Status[18] = new StatusItem(10, 215488.To());
            this.Status[19] = new StatusItem(22, 215508.To());
            this.InitDic();
        }
    }
    public class PlanStatusVelsalix : PlanBasicStatus, SDK.Interface.IStatus
    {
        public PlanStatusVelsalix()
        {
            Init();
        }
        /// <summary>
        /// Codes 0 to 4 sit in slots 0 to 4, so every slot but the sixth (position 5, left null)
        /// can be reached by code.
        /// </summary>
        public void Init()
        {
            this.Status[0] = new StatusItem(4, 215300.To());
            this.Status[1] = new StatusItem(3, 215308.To());
            this.Status[2] = new StatusItem(0, 215320.To());
            this.Status[3] = new StatusItem(2, 215520.To());
            this.Status[4] = new StatusItem(1, 215536.To());
            this.InitDic();
        }
    }
    public class GroupStatusVelsalix : GroupBasicStatus, SDK.Interface.IStatus
    {
        public GroupStatusVelsalix()
        {
            Init();
        }
        public void Init()
        {
            this.Status[0] = new StatusItem(2, 215300.To());
            this.Status[1] = new StatusItem(0, 133730.To());
            this.Status[2] = new StatusItem(1, 215378.To());
            this.InitDic();
        }
    }
    public class IdeaStatusVelsalix : IdeaBasicStatus, SDK.Interface.IStatus
    {
        public IdeaStatusVelsalix()
        {
            Init();
        }
        public void Init()
        {
            this.Status[0] = new StatusItem(5, 215300.To());
            this.Status[1] = new StatusItem(0, 215320.To());
            this.Status[2] = new StatusItem(2, 133768.To());
            this.Status[4] = new StatusItem(1, 133758.To());
            this.Status[12] = new StatusItem(3, 215552.To());
            this.Status[13] = new StatusItem(4, 215572.To());
            this.InitDic();
        }
    }
    public class KeywordStatusVelsalix : KeywordBasicStatus, SDK.Interface.IStatus
    {
        public KeywordStatusVelsalix()
        {
            Init();
        }
        /// <summary>
        /// Only four of the 19 slots are filled; GetItem returns null for the rest.
        /// </summary>
        public void Init()
        {
            this.Status[1] = new StatusItem(7, 215300.To());
            this.Status[2] = new StatusItem(0, 133730.To());
            this.Status[3] = new StatusItem(2, 133768.To());
            this.Status[6] = new StatusItem(1, 133758.To());
            this.InitDic();
        }
    }
}
