using System.CodeDom.Compiler;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace j45hqiBraranoKibgx8KJgx
{
	internal partial class TJEd6NXDTv9mDKa4oAx
	{
		/// <summary>
		/// Each MessageN differs only in its key; every call goes through a fresh resource lookup.
		/// </summary>
		internal static string Message1()
		{
			// Key and culture both come from outside this partial file; GetString uses the culture
			// field as given, so a null there falls back to the current UI culture. A key absent
			// from the resources yields null rather than throwing.
			return XvjYj3MR5je.GetString("夳变液凼川几灩巁展恬礻匼锾牼磈檾手炅捯牊犬棛谣庙椉湈", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message2()
		{
			return XvjYj3MR5je.GetString("壉戓帙版奷行愝羈猭夑犑氃暴广攟帳寤猐帳忝憨纐爱焦羻智刺嫛", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message3()
		{
			return XvjYj3MR5je.GetString("朲圷烺倾凭囑诌於寷悊旚堢夻肉崻尖发崩唣惊静悲撋拐屡毺情", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message4()
		{
			return XvjYj3MR5je.GetString("趩吇绣倳嚂疺獼梮蔠扏齌島尖渙欉弻戅敨敯帜茚资夰鈝椠蔠尖", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message5()
		{
			return XvjYj3MR5je.GetString("蘕懁椴扬挰諑檽尐曶偻窷娊廹癧吖匶杯娾衚吖寍滤戏俞悰嚪嚙", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message6()
		{
			return XvjYj3MR5je.GetString("厴夂彲圚湪抔撺兊倫傈浝儠娄懬儭叾紧诬鏊堘唕墚弲喟滝捤", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message7()
		{
			return XvjYj3MR5je.GetString("潍锰惭啡娑莸榻犼揿夛氹沰桽垁戅氶喩彙各詶峻壧橆劵扯怊悝", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message8()
		{
			return XvjYj3MR5je.GetString("攑惎唢抔诼凴攬咄革斣弔啹灟囉侈抔檢懍同珌惱玎匐芍蹪抔直", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}

		internal static string Message9()
		{
			return XvjYj3MR5je.GetString("宪嚙憳慥宪室噻揄嵹倸撿猗悗壵噴栐怪宪嬦屸宪嚙憳愅戵戏", TJEd6NXDTv9mDKa4oAx.midYp5avZ0r);
		}
	}
}
