/*
 * Declares the columns of a promotion-plan record as a Table subclass, each column holding a
 * stored name and a CLR type (int or string here). Every column lives in a private readonly field
 * created by a field initializer, so each instance builds its own set once and never swaps it out.
 * The public properties hand out those same field instances, so callers reach a column's name and
 * type through them.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 账户数据  
    /// </summary>
    public class Group : Table
    {
        /// <summary>
        /// The field name differs from the column name: callers see "GroupId" both as the property
        /// and as the stored column name, never local_group_id.
        /// </summary>
        private readonly Column local_group_id = new Column("GroupId", typeof(int));
        private readonly Column objective_type = new Column("ObjectiveType", typeof(int));//推广目的代码：0-推广宝贝链接，1-推广落地页（20190627开始全部迁移至原子化落地页）
        private readonly Column delivery_mode = new Column("DeliveryMode", typeof(int));//推广方式代码：0-标准推广，1-智能推广
        private readonly Column schedule = new Column("Schedule", typeof(int));//投放时段,投放时间代码：0-默认时间（分时折扣全部折扣,最大折扣100%  自然全开100%折扣) ，1-自然时段折扣
        /// <summary>
        /// Start and end dates are typed as string, so this class does no date parsing or range
        /// checks, and any ordering of these values is textual.
        /// </summary>
        private readonly Column start_date = new Column("StartDate", typeof(string));//投放日期起
        private readonly Column end_date = new Column("EndDate", typeof(string));//投放日期止
        private readonly Column all_region = new Column("AllRegion", typeof(int));//投放地域代码：0-全部地域，1-指定地域
        private readonly Column regions = new Column("Regions", typeof(string));//地域ID列表
        private readonly Column pause = new Column("Pause", typeof(int));//计划状态代码：0-正常，1-暂停推广
        /// <summary>
        /// Stored as int, so the largest budget this column can hold is 2,147,483,647 fen, about
        /// 21,474,836.47 yuan per day.
        /// </summary>
        private readonly Column budget = new Column("Budget", typeof(int));//日预算，单位分，例如20000代表每天消费200.00元
        /// <summary>
        /// The field is finance_stat, but both the column and the property use the name
        /// "FinanceState".
        /// </summary>
        private readonly Column finance_stat = new Column("FinanceState", typeof(int));//财务锁状态代码：0-正常，1-被财务锁暂停推广
        /// <summary>
        /// The field is white_repeat, while the column and the property are both named "Repeat".
        /// </summary>
        private readonly Column white_repeat = new Column("Repeat", typeof(int));//推广范围代码：0-关闭定向人群，1-开启，2-同时对计划内所有单元需求，已废除只有color版本
        private readonly Column state = new Column("State", typeof(int));//账户状态，代码：0-正常，1-账户被冻结
        private readonly Column negative_words = new Column("NegativeWords", typeof(string));//否定关键词
        private readonly Column negative_querys = new Column("NegativeQuerys", typeof(string));//否定人群ID列表
        /// <summary>
        /// The two counts are separate columns from the NegativeWords and NegativeQuerys lists, and
        /// nothing in this class keeps a count in step with its list.
        /// </summary>
        private readonly Column negative_words_count = new Column("NegativeWordsCount", typeof(int));//否定关键词数
        private readonly Column negative_querys_count = new Column("NegativeQuerysCount", typeof(int));//否定人群数

        /// <summary>
        /// Each property returns the same readonly Column instance on every read.
        /// </summary>
        public Column GroupId => local_group_id;
        public Column ObjectiveType => objective_type;
        public Column DeliveryMode => delivery_mode;
        public Column Schedule => schedule;
        public Column StartDate => start_date;
        public Column EndDate => end_date;
        public Column AllRegion => all_region;
        public Column Regions => regions;
        public Column Pause => pause;
        public Column Budget => budget;
        public Column FinanceState => finance_stat;
        public Column Repeat => white_repeat;
        public Column State => state;
        public Column NegativeWords => negative_words;
        public Column NegativeQuerys => negative_querys;
        public Column NegativeWordsCount => negative_words_count;
        public Column NegativeQuerysCount => negative_querys_count;
    }
}
