using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-广告主账户报表
    /// </summary>
    public class AccountReport : TableReport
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
        private readonly Column platId;
        private readonly Column accountId;
    }
}
