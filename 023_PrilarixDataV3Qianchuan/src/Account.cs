using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告主账户
    /// </summary>
    public class Account : Table
    {
		public Column PlatId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return platId;
			}
        }
		public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return accountId;
			}
        }
		public Column AccountName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return accountName;
			}
        }
		public Column CompanyName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return companyName;
			}
        }
		public Column Balance
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return balance;
			}
        }
		public Column Budget
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return budget;
			}
        }
		public Column BudgetMode
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return budgetMode;
			}
        }
        private readonly Column platId;
        private readonly Column accountId;
        private readonly Column accountName;
        private readonly Column companyName;
        private readonly Column balance;
        private readonly Column budget;
        private readonly Column budgetMode;
    }
}
