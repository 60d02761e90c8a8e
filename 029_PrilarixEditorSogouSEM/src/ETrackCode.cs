using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM
{
	/// <summary>
	/// Numbering starts at 1, so 0 is no defined code; later members are 2 and 3.
	/// </summary>
	public enum ETrackCode
	{
		搜狗编辑器_系统 = 1,
		搜狗编辑器_操作,
		搜狗编辑器_功能
	}
}
