/*
 * Describes group-editing data as a Table subclass. Each readonly field builds one Column from a
 * column name and a CLR type, and a matching expression-bodied property returns that same Column,
 * so callers get column definitions rather than values. Most columns are int code or status
 * fields, with string fields for dates, text and lists.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 账户数据  
    /// </summary>
    public class GroupEditor : Table
    {
        /// <summary>
        /// The field name differs from the column name it carries, and callers reach it only
        /// through the GroupId property.
        /// </summary>
        private readonly Column local_group_id = new Column("GroupId", typeof(int));
        private readonly Column group_name = new Column("GroupName", typeof(string));//计划名称
        private readonly Column objective_type = new Column("ObjectiveType", typeof(int));//推广目的代码：0-推广宝贝链接，1-推广落地页（20190627开始全部迁移至原子化落地页）
        private readonly Column delivery_mode = new Column("DeliveryMode", typeof(int));//推广方式代码：0-标准推广，1-智能推广
        private readonly Column schedule = new Column("Schedule", typeof(int));//分时折扣,投放时间代码：0-默认时间（分时折扣全部折扣,最大折扣100%  自然全开100%折扣) ，1-自然时段折扣
        private readonly Column start_date = new Column("StartDate", typeof(string));//投放日期起
        private readonly Column end_date = new Column("EndDate", typeof(string));//投放日期止
        private readonly Column all_region = new Column("AllRegion", typeof(int));//投放地域代码：0-全部地域，1-指定地域
        private readonly Column regions = new Column("Regions", typeof(string));//地域ID列表
        private readonly Column pause = new Column("Pause", typeof(int));//计划状态代码：0-正常，1-暂停推广
        private readonly Column local_status = new Column("LocalStatus", typeof(int));//运行状态,代码：0-有效，1-暂停推广，2-超预算暂停，3-账户余额不足，4-账户被冻结，5-账户搜索推广功能被关闭，6-账户推广已被暂停，7-账户被财务锁暂停推广
        private readonly Column editor_tag = new Column("EditorTag", typeof(int));//编辑器版本标记,代码：0-标准版，1-推广宝贝链接编辑器，2-推广落地页编辑器
        private readonly Column repeat_tag = new Column("RepeatTag", typeof(int));//推广范围代码：0-关闭定向人群，1-开启，2-同时对计划内所有单元需求
        /// <summary>
        /// The field name differs from both the property and the column name, so only "Repeat" is
        /// visible outside this class.
        /// </summary>
        private readonly Column white_repeat = new Column("Repeat", typeof(int));//推广范围代码：0-关闭定向人群，1-开启，2-同时对计划内所有单元需求，已废除只有color版本
        private readonly Column erro_info = new Column("ErroInfo", typeof(string));//审核失败原因,如果审核不通过,会给出相应的提示信息
        /// <summary>
        /// As an int count of cents, the largest daily budget this column can hold is 2147483647,
        /// about 21,474,836.47 yuan.
        /// </summary>
        private readonly Column budget = new Column("Budget", typeof(int));//日预算，单位分，例如20000代表每天消费200.00元
        /// <summary>
        /// The column is named FinanceState even though the field is finance_stat.
        /// </summary>
        private readonly Column finance_stat = new Column("FinanceState", typeof(int));//财务锁状态代码：0-正常，1-被财务锁暂停推广
        private readonly Column state = new Column("State", typeof(int));//账户状态，代码：0-正常，1-账户被冻结
        private readonly Column negative_words = new Column("NegativeWords", typeof(string));//否定关键词
        private readonly Column negative_querys = new Column("NegativeQuerys", typeof(string));//否定人群ID列表
        /// <summary>
        /// Both count columns are separate ints, and nothing here keeps them in step with the
        /// NegativeWords or NegativeQuerys strings.
        /// </summary>
        private readonly Column negative_words_count = new Column("NegativeWordsCount", typeof(int));//否定关键词数
        private readonly Column negative_querys_count = new Column("NegativeQuerysCount", typeof(int));//否定人群数
        /// <summary>
        /// Each property returns the same readonly Column on every call, so all users of one
        /// GroupEditor share one Column object per column.
        /// </summary>
        public Column GroupId => local_group_id;
        public Column GroupName => group_name;
        /// <summary>
        /// The group's full (region) name text; "--" and "--全网" are placeholders (032 BGroup.EditorData's
        /// GetParameterOrEmpty reads it from an edit's parameters).
        /// </summary>
        public Column FullName => full_name;
        /// <summary>
        /// Declaring the field after its property does no harm, because the property reads the
        /// field only when it is called.
        /// </summary>
        private readonly Column full_name = new Column("FullName", typeof(string));
        public Column ObjectiveType => objective_type;
        public Column DeliveryMode => delivery_mode;
        public Column Schedule => schedule;
        public Column StartDate => start_date;
        public Column EndDate => end_date;
        public Column AllRegion => all_region;
        public Column Regions => regions;
        public Column Pause => pause;
        public Column LocalStatus => local_status;
        public Column EditorTag => editor_tag;
        public Column RepeatTag => repeat_tag;
        /// <summary>
        /// Repeat returns white_repeat, a column separate from RepeatTag despite the similar name.
        /// </summary>
        public Column Repeat => white_repeat;
        public Column ErroInfo => erro_info;
        public Column Budget => budget;
        public Column FinanceState => finance_stat;
        public Column State => state;
        public Column NegativeWords => negative_words;
        public Column NegativeQuerys => negative_querys;
        public Column NegativeWordsCount => negative_words_count;
        public Column NegativeQuerysCount => negative_querys_count;



    }
}
