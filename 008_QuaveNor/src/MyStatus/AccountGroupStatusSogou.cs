/*
 * Each class here is a fixed-size, sparsely filled table of StatusItem values that can be looked
 * up by position, by numeric code or by name. BasicStatus owns the slot array and two dictionaries
 * that map code and name to slot position, while the derived Basic classes only fix the slot
 * count. Each Sogou class fills chosen slots in its constructor and then calls InitDic. InitDic
 * must run after the slots are set, because the code and name lookups read only the dictionaries.
 * Empty slots stay null and are left out of both maps.
 */
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.MyStatus
{
    public class BasicStatus
    {
        /// <summary>
        /// Slot array sized by the constructor; positions are fixed per subclass and any of them
        /// may stay null.
        /// </summary>
        private StatusItem[] items;
        /// <summary>
        /// Code-to-slot and name-to-slot maps, filled only by InitDic; until it runs, every code or
        /// name lookup misses.
        /// </summary>
        private Dictionary<int, int> codeIndex;
        private Dictionary<string, int> nameIndex;
        public BasicStatus(int count)
        {
            items = new StatusItem[count];
            codeIndex = new Dictionary<int, int>(count);
            nameIndex = new Dictionary<string, int>(count);
        }
        /// <summary>
        /// Scans slots in ascending order, so when two slots carry the same code or name, the later
        /// slot overwrites the earlier entry. A null Name throws from the dictionary. Running it
        /// again adds or overwrites entries but never removes entries for slots that have since
        /// been emptied.
        /// </summary>
        public void InitDic()
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i] != null)
                {
                    codeIndex[items[i].Code] = i;
                    nameIndex[items[i].Name] = i;
                }
            }
        }
        /// <summary>
        /// Returns the live array, not a copy, which is how subclasses fill their slots. Writes
        /// made after InitDic are not seen by code or name lookups until it runs again.
        /// </summary>
        public StatusItem[] Status { get => items; }
        public int GetIndex(int code)
        {
            if (codeIndex.TryGetValue(code, out int ret))
            {
                return ret;
            }
            return -1;
        }
        /// <summary>
        /// Looks up by position and returns null both for an out-of-range index and for an empty
        /// slot.
        /// </summary>
        public StatusItem GetItem(int index)
        {
            if (index < 0 || index >= items.Length)
            {
                return null;
            }
            else
            {
                return items[index];
            }
        }
        public int GetIndex(string desc)
        {
            if (nameIndex.TryGetValue(desc, out int ret))
            {
                return ret;
            }
            return -1;
        }
        /// <summary>
        /// Resolves through the code map, so the argument is a code, not a slot position as with
        /// GetItem or Status; an unknown code gives null.
        /// </summary>
        public StatusItem this[int code]
        {
            get
            {
                int index = GetIndex(code);
                if (index != -1)
                {
                    return items[index];
                }
                return null;
            }
        }
        /// <summary>
        /// Same as the code indexer but through the name map; an unknown name gives null.
        /// </summary>
        public StatusItem this[string name]
        {
            get
            {
                int index = GetIndex(name);
                if (index != -1)
                {
                    return items[index];
                }
                return null;
            }
        }
    }
    public class AccountBasicStatus : BasicStatus
    {
        /// <summary>
        /// 21 slots, so subclasses may assign positions 0 to 20; a higher position throws
        /// IndexOutOfRangeException.
        /// </summary>
        public AccountBasicStatus() : base(21)
        {
        }
    }
    public class PlanBasicStatus : BasicStatus
    {
        public PlanBasicStatus() : base(6)
        {
        }
    }
    public class GroupBasicStatus : BasicStatus
    {
        public GroupBasicStatus() : base(3)
        {
        }
    }
    public class IdeaBasicStatus : BasicStatus
    {
        public IdeaBasicStatus() : base(18)
        {
        }
    }
    public class KeywordBasicStatus : BasicStatus
    {
        /// <summary>
        /// 19 slots, so the write to position 17 in KeywordStatusSogou is in range.
        /// </summary>
        public KeywordBasicStatus() : base(19)
        {
        }
    }
    public class AccountStatusSogou : AccountBasicStatus, SDK.Interface.IStatus
    {
        public AccountStatusSogou()
        {
            InitStatus();
        }
        /// <summary>
        /// Fills 7 of the 21 slots and leaves the rest null, then builds the maps.
        /// </summary>
        private void InitStatus()
        {
            this.Status[1] = new StatusItem(1, 215214.To());
            this.Status[2] = new StatusItem(2, 215222.To());
            this.Status[5] = new StatusItem(3, 215234.To());
            this.Status[11] = new StatusItem(4, 215246.To());
            this.Status[13] = new StatusItem(0, 215260.To());
            this.Status[14] = new StatusItem(5, 215272.To());
            this.Status[15] = new StatusItem(6, 215288.To());
            this.InitDic();
        }
    }
    public class PlanStatusSogou : PlanBasicStatus, SDK.Interface.IStatus
    {
        public PlanStatusSogou()
        {
            Init();
        }
        /// <summary>
        /// Public and callable again: a repeat call overwrites the same slots and reruns InitDic.
        /// </summary>
        public void Init()
        {
            this.Status[0] = new StatusItem(11, 215300.To());
            this.Status[1] = new StatusItem(15, 215308.To());
            this.Status[2] = new StatusItem(12, 215320.To());
            this.Status[3] = new StatusItem(13, 215332.To());
            this.Status[4] = new StatusItem(14, 215362.To());
            this.InitDic();
        }
    }
    public class GroupStatusSogou : GroupBasicStatus, SDK.Interface.IStatus
    {
        public GroupStatusSogou()
        {
            Init();
        }
        public void Init()
        {
            this.Status[0] = new StatusItem(21, 215300.To());
            this.Status[1] = new StatusItem(22, 133730.To());
            this.Status[2] = new StatusItem(23, 215378.To());
            this.InitDic();
        }
    }
    public class IdeaStatusSogou : IdeaBasicStatus, SDK.Interface.IStatus
    {
        public IdeaStatusSogou()
        {
            Init();
        }
        public void Init()
        {
            // Fills slots 0, 1, 4, 9 and 11; the other 13 of the 18 stay null, and GetItem returns
            // null for them.
            this.Status[0] = new StatusItem(44, 215300.To());
            this.Status[1] = new StatusItem(42, 215320.To());
            this.Status[4] = new StatusItem(43, 133758.To());
            this.Status[9] = new StatusItem(41, 215394.To());
            this.Status[11] = new StatusItem(45, 215408.To());
            this.InitDic();
        }
    }
    public class KeywordStatusSogou : KeywordBasicStatus, SDK.Interface.IStatus
    {
        public KeywordStatusSogou()
        {
            Init();
        }
        public void Init()
        {
            this.Status[1] = new StatusItem(35, 215300.To());
            this.Status[2] = new StatusItem(32, 133730.To());
            this.Status[4] = new StatusItem(34, 133746.To());
            this.Status[6] = new StatusItem(33, 133758.To());
            this.Status[9] = new StatusItem(36, 215430.To());
            this.Status[10] = new StatusItem(37, 215448.To());
            this.Status[17] = new StatusItem(31, 215394.To());
            this.InitDic();
        }
    }
}
