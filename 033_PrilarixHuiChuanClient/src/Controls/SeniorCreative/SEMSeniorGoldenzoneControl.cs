#pragma warning disable 1591

namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
	partial class SEMSeniorGoldenzoneControl 
	{
		
	}
}

#pragma warning restore 1591
