/*
 * Carries one daily budget update, with the ID and the budget both nullable so either can be left
 * out.
 */
namespace QuaveNor.Model
{
    using System;
    
    
    /// <summary>
    /// 设置计划及创意UI的日预算项
    /// </summary>
    public class AdUpdateBudgetItem
    {
		
		/// <summary>
		/// Null means no value was given, which differs from a budget of 0: a fresh item holds null
		/// in both fields, while Budget = 0 holds a real value.
		/// </summary>
		private Nullable<long> adId;
		
		private Nullable<double> budget;
        
        /// <summary>
        /// 创意ID
        /// </summary>
        public Nullable<long> AdId
        {
            get
            {
                return this.adId;
            }
            set
            {
                this.adId = value;
            }
        }
        
        /// <summary>
        /// 日预算，0表示预算不限
        /// </summary>
        public Nullable<double> Budget
        {
            get
            {
                return this.budget;
            }
            set
            {
                this.budget = value;
            }
        }
    }
}
