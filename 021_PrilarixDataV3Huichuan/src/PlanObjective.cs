/*
 * Maps the plan objective table onto Table as 26 read-only Column handles. They cover a plan id
 * with an array index, landing and scheme URLs, app and package details, conversion settings,
 * tracking parameters, and goods, shop and series identifiers. Each property simply returns its
 * readonly backing field.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
	/// <summary>
	/// table_plan_objective
	/// </summary>
	public class PlanObjective : Table
	{
		/// <summary>
		/// Every getter is marked NoInlining, so the JIT keeps each one as a real method call
		/// instead of folding the field read into the caller. PlanId and ArrIndex together tell
		/// apart several objective rows under one plan.
		/// </summary>
		public Column PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return planId; } }
		public Column ArrIndex { [MethodImpl(MethodImplOptions.NoInlining)] get { return arrIndex; } }
		/// <summary>
		/// TargetUrl and SchemeUrl are separate columns, so a plain web target and a scheme link
		/// are stored and queried independently.
		/// </summary>
		public Column TargetUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return targetUrl; } }
		public Column SchemeUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return schemeUrl; } }
		public Column SiteId { [MethodImpl(MethodImplOptions.NoInlining)] get { return siteId; } }
		/// <summary>
		/// AppKey, PackageKey and AppName sit alongside the later PackageName, VersionName,
		/// Developer, Permission and Privacy columns, so the same app is described by several
		/// independent columns.
		/// </summary>
		public Column AppKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return appKey; } }
		public Column PackageKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return packageKey; } }
		public Column AppName { [MethodImpl(MethodImplOptions.NoInlining)] get { return appName; } }
		/// <summary>
		/// ConvertType, AdConvertId and DeepConvertType are three distinct columns, so a query can
		/// select or filter on any one of them without the others.
		/// </summary>
		public Column ConvertType { [MethodImpl(MethodImplOptions.NoInlining)] get { return convertType; } }
		public Column AdConvertId { [MethodImpl(MethodImplOptions.NoInlining)] get { return adConvertId; } }
		public Column DeepConvertType { [MethodImpl(MethodImplOptions.NoInlining)] get { return deepConvertType; } }
		public Column DownloadUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return downloadUrl; } }
		public Column PackageName { [MethodImpl(MethodImplOptions.NoInlining)] get { return packageName; } }
		public Column VersionName { [MethodImpl(MethodImplOptions.NoInlining)] get { return versionName; } }
		public Column Developer { [MethodImpl(MethodImplOptions.NoInlining)] get { return developer; } }
		public Column Permission { [MethodImpl(MethodImplOptions.NoInlining)] get { return permission; } }
		public Column Privacy { [MethodImpl(MethodImplOptions.NoInlining)] get { return privacy; } }
		public Column AppUpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get { return appUpdateTime; } }
		public Column AppLogo { [MethodImpl(MethodImplOptions.NoInlining)] get { return appLogo; } }
		/// <summary>
		/// AppLogoMd5 is stored as its own column next to AppLogo rather than derived from it in
		/// this class.
		/// </summary>
		public Column AppLogoMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get { return appLogoMd5; } }
		/// <summary>
		/// TrackingparamsH1 keeps its name exactly as declared; nothing in this class reads or
		/// transforms its value.
		/// </summary>
		public Column TrackingparamsH1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return trackingparamsH1; } }
		public Column SeriesId { [MethodImpl(MethodImplOptions.NoInlining)] get { return seriesId; } }
		/// <summary>
		/// GoodsUrl, GoodsId and ShopId follow SeriesId as further independent identifiers on the
		/// same row, with GroupTargetUrl last.
		/// </summary>
		public Column GoodsUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return goodsUrl; } }
		public Column GoodsId { [MethodImpl(MethodImplOptions.NoInlining)] get { return goodsId; } }
		public Column ShopId { [MethodImpl(MethodImplOptions.NoInlining)] get { return shopId; } }
		public Column GroupTargetUrl { [MethodImpl(MethodImplOptions.NoInlining)] get { return groupTargetUrl; } }
		/// <summary>
		/// All 26 fields are readonly, so by language rules they can be assigned only in a
		/// constructor or field initializer of this class.
		/// </summary>
		private readonly Column planId;
		private readonly Column arrIndex;
		private readonly Column targetUrl;
		private readonly Column schemeUrl;
		private readonly Column siteId;
		private readonly Column appKey;
		private readonly Column packageKey;
		private readonly Column appName;
		private readonly Column convertType;
		private readonly Column adConvertId;
		private readonly Column deepConvertType;
		private readonly Column downloadUrl;
		private readonly Column packageName;
		private readonly Column versionName;
		private readonly Column developer;
		private readonly Column permission;
		private readonly Column privacy;
		private readonly Column appUpdateTime;
		private readonly Column appLogo;
		private readonly Column appLogoMd5;
		private readonly Column trackingparamsH1;
		private readonly Column seriesId;
		private readonly Column goodsUrl;
		private readonly Column goodsId;
		private readonly Column shopId;
		private readonly Column groupTargetUrl;
	}
}
