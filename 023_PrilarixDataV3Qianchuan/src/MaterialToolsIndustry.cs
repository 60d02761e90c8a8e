using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-行业数据
    /// </summary>
    public class MaterialToolsIndustry : Table
    {
		public Column IndustryId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return industryId;
			}
        }
		public Column IndustryName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return industryName;
			}
        }
		public Column Level
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return level;
			}
        }
		public Column FirstIndustryId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return firstIndustryId;
			}
        }
		public Column FirstIndustryName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return firstIndustryName;
			}
        }
		public Column SecondIndustryId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return secondIndustryId;
			}
        }
		public Column SecondIndustryName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return secondIndustryName;
			}
        }
		public Column ThirdIndustryId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return thirdIndustryId;
			}
        }
		public Column ThirdIndustryName
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return thirdIndustryName;
			}
        }
        private readonly Column industryId;
        private readonly Column industryName;
        private readonly Column level;
        private readonly Column firstIndustryId;
        private readonly Column firstIndustryName;
        private readonly Column secondIndustryId;
        private readonly Column secondIndustryName;
        private readonly Column thirdIndustryId;
        private readonly Column thirdIndustryName;
    }
}
