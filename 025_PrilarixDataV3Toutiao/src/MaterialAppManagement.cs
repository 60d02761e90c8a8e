/*
 * Names the columns of an app-package table: a split package id and name, the app's cloud id and
 * name, version, download and icon URLs, and three time columns. Every property is a getter that
 * is not inlined and returns a Column held in a readonly field, so the set of columns is fixed
 * once the object is built.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data;


namespace Prilarix.Data.V3.Toutiao
{
	/// <summary>
	/// MaterialAppManagement表对象
	/// </summary>
	public class MaterialAppManagement : Table
	{
		/// <summary>
		/// Two separate id/name pairs follow: PackageId and PackageName describe the split package,
		/// and AppCloudId and AppName describe the app package.
		/// </summary>
		private readonly Column _packageId;
		private readonly Column _packageName;
		private readonly Column _appCloudId;
		private readonly Column _appName;
		private readonly Column _version;
		/// <summary>
		/// DownloadUrl and IconUrl are separate columns: one for the package download and one for
		/// the app's icon image.
		/// </summary>
		private readonly Column _downloadUrl;
		private readonly Column _iconUrl;
		/// <summary>
		/// Three distinct time columns: the package's listing time, then the creation and update
		/// times, which must not be confused when filtering or sorting.
		/// </summary>
		private readonly Column _publishTime;
		private readonly Column _createTime;
		private readonly Column _updateTime;

		/// <summary>
		///应用分成包id 
		/// </summary>
		public Column PackageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _packageId;
			}
		}

		/// <summary>
		///应用分成包名称 
		/// </summary>
		public Column PackageName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _packageName;
			}
		}

		/// <summary>
		///应用包Id 
		/// </summary>
		public Column AppCloudId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appCloudId;
			}
		}

		/// <summary>
		///应用包名称 
		/// </summary>
		public Column AppName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _appName;
			}
		}

		/// <summary>
		///版本 
		/// </summary>
		public Column Version
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _version;
			}
		}

		/// <summary>
		///下载地址 
		/// </summary>
		public Column DownloadUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _downloadUrl;
			}
		}

		/// <summary>
		///应用图标地址 
		/// </summary>
		public Column IconUrl
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _iconUrl;
			}
		}

		/// <summary>
		///应用包上架时间 
		/// </summary>
		public Column PublishTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _publishTime;
			}
		}

		/// <summary>
		///创建时间 
		/// </summary>
		public Column CreateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _createTime;
			}
		}

		/// <summary>
		///更新时间 
		/// </summary>
		public Column UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _updateTime;
			}
		}

	}
}
