/*
 * Defines table schemas for search-ad ideas ("creatives"). SEMSeniorTable builds its columns in
 * its constructor and sets a clustered primary key on the idea ID. SEMSeniorEditorTable extends it
 * with editor-only columns. The base constructor runs first, so the inherited columns are created
 * before the three added ones. SEMIdeaEditor and SEMIdea are separate Table types that expose
 * Column handles through read-only properties and have no constructors here.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Column handles for an editable idea row. It carries every column SEMIdea has, plus title,
    /// editor tag, local status, repeat tag, and the plan and group columns.
    /// </summary>
    public class SEMIdeaEditor : Table
    {
        private readonly Column desctext;
        private readonly Column showurl;
        private readonly Column targeturl;
        private readonly Column ideaId;
        private readonly Column title;
        private readonly Column style;
        private readonly Column showMode;
        private readonly Column clickMonitorUrl;
        private readonly Column refuseReason;
        private readonly Column pause;
        private readonly Column state;
        private readonly Column editorTag;
        private readonly Column localStatus;
        private readonly Column repeat;
        private readonly Column repeatTag;
        // The idea's plan and group, which BSEMIdea.Validation/.EditWorkers and ModuleNewCopy.LoadAsync read and filter on.
        private readonly Column planId;
        private readonly Column groupId;
        private readonly Column groupName;
        public Column PlanId => planId;

        public Column GroupId => groupId;

        public Column GroupName => groupName;

        public Column Desctext => desctext;

        public Column Showurl => showurl;

        public Column Targeturl => targeturl;

        public Column IdeaId => ideaId;

        public Column Title => title;

        public Column Style => style;

        public Column ShowMode => showMode;

        public Column ClickMonitorUrl => clickMonitorUrl;

        public Column RefuseReason => refuseReason;

        public Column Pause => pause;

        public Column State => state;

        public Column EditorTag => editorTag;

        public Column LocalStatus => localStatus;

        public Column Repeat => repeat;

        public Column RepeatTag => repeatTag;
    }
    /// <summary>
    /// A narrower idea schema than SEMIdeaEditor. It has the same content, status and repeat
    /// columns, but no title, editor, plan or group columns.
    /// </summary>
    public class SEMIdea : Table
    {
        private readonly Column desctext;
        private readonly Column showurl;
        private readonly Column targeturl;
        private readonly Column ideaId;
        private readonly Column style;
        private readonly Column showMode;
        private readonly Column clickMonitorUrl;
        private readonly Column refuseReason;
        private readonly Column pause;
        private readonly Column state;
        private readonly Column repeat;
        public Column Desctext => desctext;

        public Column Showurl => showurl;

        public Column Targeturl => targeturl;

        public Column IdeaId => ideaId;

        public Column Style => style;

        public Column ShowMode => showMode;

        public Column ClickMonitorUrl => clickMonitorUrl;

        public Column RefuseReason => refuseReason;

        public Column Pause => pause;

        public Column State => state;

        public Column Repeat => repeat;
    }

    /// <summary>
    /// Adds editor tag, local status and a repeat flag on top of every SEMSeniorTable column,
    /// including its IdeaId primary key.
    /// </summary>
    public class SEMSeniorEditorTable : SEMSeniorTable
    {
        private readonly Column editorTag;
        private readonly Column localStatus;
        private readonly Column repeat;
        /// <summary>
        /// With no dbKeys given, the params array is empty. This constructor therefore passes a
        /// null name, an empty title and no keys up the chain to SEMSeniorTable.
        /// </summary>
        protected SEMSeniorEditorTable() : this(null, string.Empty) { }
        /// <summary>
        /// The base constructor has already created the twelve SEMSeniorTable columns and set the
        /// primary key before these three Create calls run.
        /// </summary>
        public SEMSeniorEditorTable(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            editorTag = base.Create("EditorTag", "编辑器标签", DataType.String);
            localStatus = Create("LocalStatus", "本地状态", DataType.Int32);
            repeat = Create("Repeat", "重复", DataType.Boolean);
        }

        public Column EditorTag => editorTag;

        public Column LocalStatus => localStatus;

        public Column Repeat => repeat;
    }

    public partial class SEMSeniorTable : Table
    {
        /// <summary>
        /// Each field is assigned exactly once in the public constructor and read back through the
        /// matching property.
        /// </summary>
        private readonly Column ideaId;
        private readonly Column showMode;
        private readonly Column pause;
        private readonly Column state;
        private readonly Column updateTime;
        private readonly Column repeatTag;
        private readonly Column imageLibRelations;
        private readonly Column appLibRelations;
        private readonly Column phoneLibRelation;
        private readonly Column negativeReason;
        private readonly Column style;
        private readonly Column styleType;
        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and no DB keys, so the
        /// same columns and primary key are still built.
        /// </summary>
        protected SEMSeniorTable() : this(null, string.Empty) { }
        public SEMSeniorTable(string name, string title, params DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            ideaId = Create("IdeaId", "创意ID", DataType.String);
            showMode = Create("ShowMode", "创意样式类型", DataType.Int32);
            pause = Create("Pause", "暂停推广标识", DataType.Boolean);
            state = Create("State", "创意推广状态", DataType.Int32);
            updateTime = Create("UpdateTime", "创意最近修改时间", DataType.Datetime);
            // RepeatTag is the only column in these constructors that is given a DBKey, passing
            // DBKey.Repeat.
            repeatTag = Create("RepeatTag", "重复标识", DataType.String, DBKey.Repeat);
            // The image, app and phone relation columns and the negative-reason column use
            // DataType.Text, unlike the String type used for IdeaId and RepeatTag.
            imageLibRelations = Create("ImageLibRelations", "用到的图片", DataType.Text);
            appLibRelations = Create("AppLibRelations", "用到的应用推广", DataType.Text);
            phoneLibRelation = Create("PhoneLibRelation", "用到的电话", DataType.Text);
            negativeReason = Create("NegativeReason", "新建且不能修改的原因", DataType.Text);
            // Style and StyleType are both Int32 columns, and their titles ask for a default value
            // to be supplied.
            style = Create("Style", "创意样式，给个默认值", DataType.Int32);
            styleType = Create("StyleType", "创意样式ID，给个默认值", DataType.Int32);

            // This call must stay after the Create call for ideaId. IdeaId reads that field, and
            // before it is assigned the field would still hold its default null. The key sorts on
            // IdeaId alone.
            SetPrimaryKey(PrimaryKey.Clustered, new ColumnSort[] { new ColumnSort(IdeaId, false) });
        }

        public Column IdeaId => ideaId;

        public Column ShowMode => showMode;

        public Column Pause => pause;

        public Column State => state;

        public Column UpdateTime => updateTime;

        public Column RepeatTag => repeatTag;

        public Column ImageLibRelations => imageLibRelations;

        public Column AppLibRelations => appLibRelations;

        public Column PhoneLibRelation => phoneLibRelation;

        public Column NegativeReason => negativeReason;

        public Column Style => style;

        public Column StyleType => styleType;
    }
}
