/*
 * Holds the data for one idea as a flat set of properties with no logic of its own. Each public
 * property reads and writes exactly one private field, with no validation, conversion or change
 * tracking. Almost every value is nullable, so a property that was never set stays null and can be
 * told apart from an explicit zero or false. The class never fills any value itself, so callers
 * must set each value they later read.
 */
using System;
using QuaveNor.Baidu.Feed.Model;

namespace QuaveNor.Model
{
    public class IdeaBfInfo
    {
        /// <summary>
        /// ideaId, planId and groupId are independent values: nothing here checks that they refer
        /// to one another, so any combination can be stored.
        /// </summary>
        private long? ideaId;
        private long? planId;
        private long? groupId;
        private string ideaName;
        private long? materialstyle;
        /// <summary>
        /// Being a nullable bool, pause has three states: null when never set, plus true and false.
        /// </summary>
        private bool? pause;
        /// <summary>
        /// status and ideaType are plain ints with no enum or range check, so any int value is
        /// accepted and returned unchanged.
        /// </summary>
        private int? status;
        private QuaveNor.Baidu.Feed.Model.Material material;
        private string refusereason;
        private int? ideaType;
        private int? showMt;
        /// <summary>
        /// No time-zone rule is applied, so the DateTime is stored with whatever Kind the caller
        /// gave it.
        /// </summary>
        private DateTime? addTime;
        private long? pageid;
        public long? IdeaId
        {
            get
            {
                return this.ideaId;
            }
            set
            {
                this.ideaId = value;
            }
        }
        public long? PlanId
        {
            get
            {
                return this.planId;
            }
            set
            {
                this.planId = value;
            }
        }
        public long? GroupId
        {
            get
            {
                return this.groupId;
            }
            set
            {
                this.groupId = value;
            }
        }
        public string IdeaName
        {
            get
            {
                return this.ideaName;
            }
            set
            {
                this.ideaName = value;
            }
        }
        public long? Materialstyle
        {
            get
            {
                return this.materialstyle;
            }
            set
            {
                this.materialstyle = value;
            }
        }
        public bool? Pause
        {
            get
            {
                return this.pause;
            }
            set
            {
                this.pause = value;
            }
        }
        public int? Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
            }
        }
        /// <summary>
        /// The getter returns whatever was last assigned and creates no default object on first
        /// read.
        /// </summary>
        public QuaveNor.Baidu.Feed.Model.Material Material
        {
            get
            {
                return this.material;
            }
            set
            {
                this.material = value;
            }
        }
        public string Refusereason
        {
            get
            {
                return this.refusereason;
            }
            set
            {
                this.refusereason = value;
            }
        }
        public int? IdeaType
        {
            get
            {
                return this.ideaType;
            }
            set
            {
                this.ideaType = value;
            }
        }
        public int? ShowMt
        {
            get
            {
                return this.showMt;
            }
            set
            {
                this.showMt = value;
            }
        }
        public DateTime? AddTime
        {
            get
            {
                return this.addTime;
            }
            set
            {
                this.addTime = value;
            }
        }
        public long? Pageid
        {
            get
            {
                return this.pageid;
            }
            set
            {
                this.pageid = value;
            }
        }
    }
}
