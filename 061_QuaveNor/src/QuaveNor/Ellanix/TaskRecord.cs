/*
 * Describes task records and lets the host plug in how they are stored. TaskRecordItem holds one
 * record, whose identity is its product, platform, account id, task type and run type. The static
 * List, Edit, AsynEdit and Delete methods only forward to delegates that other code assigns, so
 * with no delegate set they do nothing and report 0.
 */
using Prilarix.Common;
using System;

namespace QuaveNor.Ellanix
{
    public class TaskRecord
    {
        public class TaskRecordItem
        {
            /// <summary>
            /// Leaves every nullable field null, including State and both times.
            /// </summary>
            public TaskRecordItem()
            {
            }

            public TaskRecordItem(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType)
            {
                Product = product;
                Plat = plat;
                AccountId = accountId;
                TaskType = taskType;
                RunType = runType;
            }

            /// <summary>
            /// Chains to the key constructor, then marks the record as new: created now, waiting,
            /// with UpdateTime one day in the past.
            /// </summary>
            public TaskRecordItem(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType, string accountName, object tag = null)
                : this(product, plat, accountId, taskType, runType)
            {
                AccountName = accountName;
                CreateTime = DateTime.Now;
                UpdateTime = DateTime.Now.AddDays(-1);
                State = ETaskRecordState.WaitDownload;
                Tag = tag;
            }

            public EProduct Product { get; set; }

            public EPlatform Plat { get; set; }

            public long AccountId { get; set; }

            public string AccountName { get; set; }

            public ETaskType TaskType { get; set; }

            public ERunType RunType { get; set; }

            public DateTime? CreateTime { get; set; }

            /// <summary>
            /// 结束时间
            /// </summary>
            public DateTime? CompleteTime { get; set; }

            public ETaskRecordState? State { get; set; }

            public DateTime? UpdateTime { get; set; }

            public object Tag { get; set; }


            /// <summary>
            /// Compares the formatted key strings, so items differing only in name, state, times or
            /// Tag are equal; GetHashCode hashes the same string to stay consistent with this.
            /// </summary>
            public override bool Equals(object obj)
            {
                TaskRecordItem item = obj as TaskRecordItem;
                if (item == null)
                    return false;

                return item.ToString() == this.ToString();
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }

            /// <summary>
            /// Formats only the five key fields; changing this format changes equality and hashing
            /// of every item.
            /// </summary>
            public override string ToString()
            {
                return string.Format(Resources.StringLookup.gfFs99K7AT(19312), Product, Plat, AccountId, TaskType, RunType);

            }
        }

        /// <summary>
        /// Values start at 1, so a default ETaskRecordState of 0 matches no member.
        /// </summary>
        public enum ETaskRecordState
        {
            /// <summary>
            /// 权限未开启
            /// </summary>
            NoPer = 1,
            /// <summary>
            /// 暂停
            /// </summary>
            Pause = 2,
            /// <summary>
            /// 等待创建
            /// </summary>
            WaitDownload = 3,

            /// <summary>
            /// 创建中
            /// </summary>
            Downloading = 4,
            /// <summary>
            /// 创建失败
            /// </summary>
            Error = 5,
        }

        /// <summary>
        /// Handlers are public fields; assigning one replaces any earlier handler.
        /// </summary>
        public static Func<TaskRecordItem[], int> ListEvent;
        public static Func<TaskRecordItem[], int> EditEvent;
        public static Action<TaskRecordItem[]> AsynEditEvent;
        public static Func<EProduct, EPlatform, long, ETaskType, ERunType, int> DeleteEvent;

        public static int List(params TaskRecordItem[] datas)
        {
            // Null or empty input returns 0 without calling the handler.
            if (datas == null || datas.Length == 0)
                return 0;

            return ListEvent != null ? ListEvent(datas) : 0;
        }

        public static int Edit(params TaskRecordItem[] datas)
        {
            if (datas == null || datas.Length == 0)
                return 0;

            return EditEvent != null ? EditEvent(datas) : 0;
        }

        public static void AsynEdit(params TaskRecordItem[] datas)
        {
            if (datas == null || datas.Length == 0)
                return;

            if (AsynEditEvent != null)
                AsynEditEvent(datas);
        }

        public static void Delete(EProduct product, EPlatform plat, long accountId, ETaskType taskType, ERunType runType)
        {
            // Unlike the other methods, no arguments are checked, and the handler's return value
            // is discarded.
            if (DeleteEvent != null)
                DeleteEvent(product, plat, accountId, taskType, runType);
        }

    }
}
