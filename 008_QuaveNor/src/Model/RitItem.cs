/*
 * Holds one record of counts, rates and costs keyed by Rit, as settable properties with no logic.
 * Every metric except Cost is a long, so none of them can hold a fractional value. All properties
 * start at 0, so an unset metric reads the same as a reported zero.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 广告
    /// </summary>
    public class RitItem
    {
        public long Rit
        {
            get;
            set;
        }

        public long ShowCnt
        {
            get;
            set;
        }

        public long ClickCnt
        {
            get;
            set;
        }

        /// <summary>
        /// The rates here, such as this one, NextDayOpenRate and GameAddictionRate, are stored as
        /// whole numbers, so a value like 0.25 cannot be kept as is.
        /// </summary>
        public long ActivePayRate
        {
            get;
            set;
        }

        public long ActiveRegisterRate
        {
            get;
            set;
        }

        /// <summary>
        /// Cost is the only double in the class, so it can carry a fraction such as 12.5, while
        /// every other property here, ConversionCost and the other *Cost values included, cannot.
        /// </summary>
        public double Cost
        {
            get;
            set;
        }

        public long Form
        {
            get;
            set;
        }

        /// <summary>
        /// The per-event costs from here on are longs and are set independently of Cost and of the
        /// counts they sit next to. Nothing in this class keeps them consistent with each other.
        /// </summary>
        public long ConversionCost
        {
            get;
            set;
        }

        public long ActiveCost
        {
            get;
            set;
        }

        public long GameAddictionCost
        {
            get;
            set;
        }

        public long NextDayOpenCost
        {
            get;
            set;
        }

        public long StatCost
        {
            get;
            set;
        }

        public long ActivePayCost
        {
            get;
            set;
        }

        public long NextDayOpenRate
        {
            get;
            set;
        }

        public long ActivePay
        {
            get;
            set;
        }

        public long GameAddictionRate
        {
            get;
            set;
        }

        public long GameAddiction
        {
            get;
            set;
        }

        public long Active
        {
            get;
            set;
        }

        public long ActiveRegister
        {
            get;
            set;
        }

        public long ConvertCnt
        {
            get;
            set;
        }

        public long ActiveRegisterCost
        {
            get;
            set;
        }

        public long NextDayOpen
        {
            get;
            set;
        }

        public long FormCost
        {
            get;
            set;
        }

        /// <summary>
        /// The three loan counts, LoanCompletion, PreLoanCredit and LoanCredit, each pair by name
        /// with a *Cost property below. Like the rest, they remain 0 when not assigned.
        /// </summary>
        public long LoanCompletion
        {
            get;
            set;
        }

        public long PreLoanCredit
        {
            get;
            set;
        }

        public long LoanCredit
        {
            get;
            set;
        }

        public long LoanCompletionCost
        {
            get;
            set;
        }

        public long PreLoanCreditCost
        {
            get;
            set;
        }

        public long LoanCreditCost
        {
            get;
            set;
        }
    }
}
