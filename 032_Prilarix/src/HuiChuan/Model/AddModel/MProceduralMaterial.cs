/*
 * Describes one procedural material by an optional account ID, a string ID, Path, VideoThrum,
 * Pic2, Md5 and a style value.
 */
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model.AddModel
{
	public class MProceduralMaterial
	{
		public long? AccId
		{
			get;
			set;
		}

		public string Id
		{
			get;
			set;
		}

		public string Path
		{
			get;
			set;
		}

		public string VideoThrum
		{
			get;
			set;
		}

		public string Pic2
		{
			get;
			set;
		}

		public string Md5
		{
			get;
			set;
		}

		public EProceduralStyle Style
		{
			get;
			set;
		}
	}
}
