/*
 * Declares the editor-side version of the iOS app download card (应用下载卡片Ios) on
 * SEMSeniorEditorTable. It has the same columns, in the same order, as SEMSeniorIosDetail: title
 * and URLs, six pictures, app descriptions and tags, app identity, download and detail URLs, and
 * materialLibRelations. Each column lives in a readonly field behind a getter-only property. The
 * class adds column handles and no behaviour of its own.
 */
using Prilarix.Data.V3;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using QuaveNor.v3;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// 应用下载卡片Ios
	/// </summary>
	public class SEMSeniorIosDetailEditor : SEMSeniorEditorTable
	{
		/// <summary>
		/// The field is readonly and the property exposes no setter, so after construction the
		/// Column read here cannot change from within this class.
		/// </summary>
		private readonly Column title;
		/// <summary>
		/// title
		/// </summary>
		public Column Title
		{
			// NoInlining prevents the JIT from inlining this getter, so it stays a real call; all
			// getters in the class are marked the same way.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return title; }
		}

		private readonly Column showurl;
		/// <summary>
		/// showurl
		/// </summary>
		public Column Showurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return showurl; }
		}

		private readonly Column targeturl;
		/// <summary>
		/// targeturl
		/// </summary>
		public Column Targeturl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return targeturl; }
		}

		/// <summary>
		/// Six picture columns, pic1_img through pic6_img, follow the title and URL columns.
		/// </summary>
		private readonly Column pic1img;
		/// <summary>
		/// pic1_img
		/// </summary>
		public Column Pic1img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic1img; }
		}

		private readonly Column pic2img;
		/// <summary>
		/// pic2_img
		/// </summary>
		public Column Pic2img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic2img; }
		}

		private readonly Column pic3img;
		/// <summary>
		/// pic3_img
		/// </summary>
		public Column Pic3img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic3img; }
		}

		private readonly Column pic4img;
		/// <summary>
		/// pic4_img
		/// </summary>
		public Column Pic4img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic4img; }
		}

		private readonly Column pic5img;
		/// <summary>
		/// pic5_img
		/// </summary>
		public Column Pic5img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic5img; }
		}

		private readonly Column pic6img;
		/// <summary>
		/// pic6_img
		/// </summary>
		public Column Pic6img
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return pic6img; }
		}

		/// <summary>
		/// The descriptive block holds appdesc, apptag1, apptag2 and applongdesc, in the same order
		/// as in SEMSeniorIosDetail.
		/// </summary>
		private readonly Column appdesc;
		/// <summary>
		/// appdesc
		/// </summary>
		public Column Appdesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return appdesc; }
		}

		private readonly Column apptag1;
		/// <summary>
		/// apptag1
		/// </summary>
		public Column Apptag1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return apptag1; }
		}

		private readonly Column apptag2;
		/// <summary>
		/// apptag2
		/// </summary>
		public Column Apptag2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return apptag2; }
		}

		private readonly Column applongdesc;
		/// <summary>
		/// applongdesc
		/// </summary>
		public Column Applongdesc
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return applongdesc; }
		}

		/// <summary>
		/// App identity columns come before the download and detail URL columns.
		/// </summary>
		private readonly Column appid;
		/// <summary>
		/// appid
		/// </summary>
		public Column Appid
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return appid; }
		}

		private readonly Column appname;
		/// <summary>
		/// appname
		/// </summary>
		public Column Appname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return appname; }
		}

		private readonly Column apppic;
		/// <summary>
		/// apppic
		/// </summary>
		public Column Apppic
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return apppic; }
		}

		private readonly Column appdownloadurl;
		/// <summary>
		/// appdownloadurl
		/// </summary>
		public Column Appdownloadurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return appdownloadurl; }
		}

		private readonly Column appdetailurl;
		/// <summary>
		/// appdetailurl
		/// </summary>
		public Column Appdetailurl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return appdetailurl; }
		}

		/// <summary>
		/// This column alone uses a camelCase name, matching the same column in SEMSeniorIosDetail.
		/// </summary>
		private readonly Column materialLibRelations;
		/// <summary>
		/// materialLibRelations
		/// </summary>
		public Column MaterialLibRelations
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return materialLibRelations; }
		}

	}
}
