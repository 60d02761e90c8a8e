/*
 * Holds one creative's material: account ids, image and video names, MD5 values and video
 * location, plus the edit item in Content.
 */
using System;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;

namespace Prilarix.KuaiShou.Client.Controls
{
	[Serializable]
	public class MIdeaContentValue
	{
		public long VideoAccountId { get; set; }

		public long ImageAccountId { get; set; }

		public EIdeaMaterialType Style { get; set; }

		public string Image1 { get; set; }

		public string Image1Name { get; set; }

		public string Image2 { get; set; }

		public string Image2Name { get; set; }

		public string Image2MD5 { get; set; }

		public string VideoName { get; set; }

		public string VideoMD5 { get; set; }

		public MyUriEx VideoUri { get; set; }

		public IdeaBatchEditItem Content { get; set; }

		public string VideoId { get; set; }

		/// <summary>
		/// Defaults Style to the image member and gives every instance its own non-null Content.
		/// </summary>
		public MIdeaContentValue()
		{
			Style = EIdeaMaterialType.图片;
			Content = new IdeaBatchEditItem();
		}
	}
}
