/*
 * Declares typed column sets for several material-tool record kinds: each class derives from Table
 * and keeps one private readonly Column per field, built from a name string and a System.Data
 * DbType, and exposes it through a getter-only property. The columns hold no values, only a name
 * and a type, and a given instance always returns the same Column object for a property, while
 * each new instance builds its own set. C# runs these field initializers before the Table base
 * constructor, so every column already exists when that constructor runs. The name string, not the
 * property name, is what each Column is given, so renaming a property leaves the column name
 * unchanged.
 */
using System;
using System.Data;

namespace Prilarix.Data.V3.Toutiao {
	/// <summary>
	/// 任务工具-落地页组件(线索)
	/// </summary>
	public class MaterialToolsAdConvert : Table {

		/// <summary>
		/// DbType.Int64 is a signed 64-bit integer, so component ids above the Int32 limit of
		/// 2,147,483,647 still fit; the "Id" string matches the property name, as do all 28 column
		/// names in this class.
		/// </summary>
		private readonly Column idColumn = new Column("Id", DbType.Int64);
		/// <summary>
		/// By its summary this column holds the landing-page URL, yet it is typed DbType.String
		/// like every other URL column here, so nothing in the type marks it as a URL.
		/// </summary>
		private readonly Column nameColumn = new Column("Name", DbType.String);
		private readonly Column appTypeColumn = new Column("AppType", DbType.String);
		private readonly Column packageNameColumn = new Column("PackageName", DbType.String);
		private readonly Column downloadUrlColumn = new Column("DownloadUrl", DbType.String);
		/// <summary>
		/// The authorization status, source type, component status and landing-page type columns
		/// are all DbType.String, not integers, so whatever codes they carry are held and compared
		/// as text.
		/// </summary>
		private readonly Column optStatusColumn = new Column("OptStatus", DbType.String);
		private readonly Column convertSourceTypeColumn = new Column("ConvertSourceType", DbType.String);
		private readonly Column statusColumn = new Column("Status", DbType.String);
		private readonly Column convertTypeColumn = new Column("ConvertType", DbType.String);
		/// <summary>
		/// The five tracking URL columns that start here differ only in name and summary; a further
		/// tracking URL would follow the same pattern of a private readonly String field plus a
		/// property that returns it.
		/// </summary>
		private readonly Column actionTrackUrlColumn = new Column("ActionTrackUrl", DbType.String);
		private readonly Column displayTrackUrlColumn = new Column("DisplayTrackUrl", DbType.String);
		private readonly Column videoPlayEffectiveTrackUrlColumn = new Column("VideoPlayEffectiveTrackUrl", DbType.String);
		private readonly Column videoPlayDoneTrackUrlColumn = new Column("VideoPlayDoneTrackUrl", DbType.String);
		private readonly Column videoPlayTrackUrlColumn = new Column("VideoPlayTrackUrl", DbType.String);
		/// <summary>
		/// The activation callback URL is text like the tracking URLs above, so it is declared
		/// DbType.String as well.
		/// </summary>
		private readonly Column convertActivateCallbackUrlColumn = new Column("ConvertActivateCallbackUrl", DbType.String);
		/// <summary>
		/// AppId is DbType.Int64 while AppType above is DbType.String, so the two app fields have
		/// different types and their values cannot be used in place of each other.
		/// </summary>
		private readonly Column appIdColumn = new Column("AppId", DbType.Int64);
		private readonly Column externalUrlColumn = new Column("ExternalUrl", DbType.String);
		/// <summary>
		/// Tracking parameters are kept as one DbType.String column; any structure inside the value
		/// is not described by the column.
		/// </summary>
		private readonly Column convertTrackParamsColumn = new Column("ConvertTrackParams", DbType.String);
		/// <summary>
		/// The base-code, JS and HTML columns hold code as DbType.String, which is variable-length
		/// Unicode text; no length limit is given when these columns are built.
		/// </summary>
		private readonly Column convertBaseCodeColumn = new Column("ConvertBaseCode", DbType.String);
		private readonly Column convertJsCodeColumn = new Column("ConvertJsCode", DbType.String);
		private readonly Column convertHtmlCodeColumn = new Column("ConvertHtmlCode", DbType.String);
		/// <summary>
		/// The xpath URL and xpath value columns form a pair, and both are declared DbType.String.
		/// </summary>
		private readonly Column convertXpathUrlColumn = new Column("ConvertXpathUrl", DbType.String);
		private readonly Column convertXpathValueColumn = new Column("ConvertXpathValue", DbType.String);
		private readonly Column openUrlColumn = new Column("OpenUrl", DbType.String);
		/// <summary>
		/// CreateTime and ModifyTime are the only DbType.DateTime columns in this class; every
		/// other column is either Int64 or String.
		/// </summary>
		private readonly Column createTimeColumn = new Column("CreateTime", DbType.DateTime);
		private readonly Column modifyTimeColumn = new Column("ModifyTime", DbType.DateTime);
		/// <summary>
		/// IgnoreParams and ConvertDataType close the list of 28 columns and are both
		/// DbType.String.
		/// </summary>
		private readonly Column ignoreParamsColumn = new Column("IgnoreParams", DbType.String);
		private readonly Column convertDataTypeColumn = new Column("ConvertDataType", DbType.String);

		/// <summary>
		/// 组件ID
		/// </summary>
		public Column Id { get { return idColumn; } }
		/// <summary>
		/// 名称(落地页URL)
		/// </summary>
		public Column Name { get { return nameColumn; } }
		/// <summary>
		/// 应用类型
		/// </summary>
		public Column AppType { get { return appTypeColumn; } }
		/// <summary>
		/// 二方库应用包名
		/// </summary>
		public Column PackageName { get { return packageNameColumn; } }
		/// <summary>
		/// 落地页应用下载地址
		/// </summary>
		public Column DownloadUrl { get { return downloadUrlColumn; } }
		/// <summary>
		/// 授权状态
		/// </summary>
		public Column OptStatus { get { return optStatusColumn; } }
		/// <summary>
		/// 转化数据源类型
		/// </summary>
		public Column ConvertSourceType { get { return convertSourceTypeColumn; } }
		/// <summary>
		/// 组件状态
		/// </summary>
		public Column Status { get { return statusColumn; } }
		/// <summary>
		/// 落地页类型
		/// </summary>
		public Column ConvertType { get { return convertTypeColumn; } }
		/// <summary>
		/// 落地页激活监测地址
		/// </summary>
		public Column ActionTrackUrl { get { return actionTrackUrlColumn; } }
		/// <summary>
		/// 落地页展示监测地址
		/// </summary>
		public Column DisplayTrackUrl { get { return displayTrackUrlColumn; } }
		/// <summary>
		/// 落地页视频播放有效监测地址
		/// </summary>
		public Column VideoPlayEffectiveTrackUrl { get { return videoPlayEffectiveTrackUrlColumn; } }
		/// <summary>
		/// 落地页视频播放完成监测地址
		/// </summary>
		public Column VideoPlayDoneTrackUrl { get { return videoPlayDoneTrackUrlColumn; } }
		/// <summary>
		/// 落地页视频播放监测地址
		/// </summary>
		public Column VideoPlayTrackUrl { get { return videoPlayTrackUrlColumn; } }
		/// <summary>
		/// 落地页激活到访回传URL
		/// </summary>
		public Column ConvertActivateCallbackUrl { get { return convertActivateCallbackUrlColumn; } }
		/// <summary>
		/// 应用类型id
		/// </summary>
		public Column AppId { get { return appIdColumn; } }
		/// <summary>
		/// 应用URL
		/// </summary>
		public Column ExternalUrl { get { return externalUrlColumn; } }
		/// <summary>
		/// 转化跟踪参数
		/// </summary>
		public Column ConvertTrackParams { get { return convertTrackParamsColumn; } }
		/// <summary>
		/// 置顶标签代码
		/// </summary>
		public Column ConvertBaseCode { get { return convertBaseCodeColumn; } }
		/// <summary>
		/// JS代码
		/// </summary>
		public Column ConvertJsCode { get { return convertJsCodeColumn; } }
		/// <summary>
		/// HTML代码
		/// </summary>
		public Column ConvertHtmlCode { get { return convertHtmlCodeColumn; } }
		/// <summary>
		/// xpath-url
		/// </summary>
		public Column ConvertXpathUrl { get { return convertXpathUrlColumn; } }
		/// <summary>
		/// xpath-value
		/// </summary>
		public Column ConvertXpathValue { get { return convertXpathValueColumn; } }
		/// <summary>
		/// 转换对象URL
		/// </summary>
		public Column OpenUrl { get { return openUrlColumn; } }
		/// <summary>
		/// 创建时间
		/// </summary>
		public Column CreateTime { get { return createTimeColumn; } }
		/// <summary>
		/// 修改时间
		/// </summary>
		public Column ModifyTime { get { return modifyTimeColumn; } }
		/// <summary>
		/// 忽略参数
		/// </summary>
		public Column IgnoreParams { get { return ignoreParamsColumn; } }
		/// <summary>
		/// 转化数据类型
		/// </summary>
		public Column ConvertDataType { get { return convertDataTypeColumn; } }
	}
	
	/// <summary>
	///  多产品敏感度_百度行业
	/// </summary>
	public class MaterialToolsIndustry : Table {

		/// <summary>
		/// Each row carries its own industry id and name together with the ids and names of the
		/// first, second and third levels, so a single row holds the whole level path flattened
		/// into columns.
		/// </summary>
		private readonly Column industryIdColumn = new Column("IndustryId", DbType.Int64);
		private readonly Column industryNameColumn = new Column("IndustryName", DbType.String);
		/// <summary>
		/// Level is declared DbType.String even though its summary lists 1, 2 and 3, so a level of
		/// 1 is carried as the text "1" rather than as the integer 1.
		/// </summary>
		private readonly Column levelColumn = new Column("Level", DbType.String);
		/// <summary>
		/// The per-level columns come in pairs, an Int64 id followed by a String name, for the
		/// first, second and third levels in turn.
		/// </summary>
		private readonly Column firstIndustryIdColumn = new Column("FirstIndustryId", DbType.Int64);
		private readonly Column firstIndustryNameColumn = new Column("FirstIndustryName", DbType.String);
		private readonly Column secondIndustryIdColumn = new Column("SecondIndustryId", DbType.Int64);
		private readonly Column secondIndustryNameColumn = new Column("SecondIndustryName", DbType.String);
		private readonly Column thirdIndustryIdColumn = new Column("ThirdIndustryId", DbType.Int64);
		private readonly Column thirdIndustryNameColumn = new Column("ThirdIndustryName", DbType.String);

		/// <summary>
		/// 百度行业 ID
		/// </summary>
		public Column IndustryId { get { return industryIdColumn; } }
		/// <summary>
		/// 百度行业 名称
		/// </summary>
		public Column IndustryName { get { return industryNameColumn; } }
		/// <summary>
		/// 层级 1：一级行业 2：二级行业 3：三级行业
		/// </summary>
		public Column Level { get { return levelColumn; } }
		/// <summary>
		/// 一级行业ID
		/// </summary>
		public Column FirstIndustryId { get { return firstIndustryIdColumn; } }
		/// <summary>
		/// 一级行业名称
		/// </summary>
		public Column FirstIndustryName { get { return firstIndustryNameColumn; } }
		/// <summary>
		/// 二级行业ID
		/// </summary>
		public Column SecondIndustryId { get { return secondIndustryIdColumn; } }
		/// <summary>
		/// 二级行业名称
		/// </summary>
		public Column SecondIndustryName { get { return secondIndustryNameColumn; } }
		/// <summary>
		/// 三级行业ID
		/// </summary>
		public Column ThirdIndustryId { get { return thirdIndustryIdColumn; } }
		/// <summary>
		/// 三级行业名称
		/// </summary>
		public Column ThirdIndustryName { get { return thirdIndustryNameColumn; } }
	}
	
	/// <summary>
	///  任务工具-日志查询
	/// </summary>
	public class MaterialToolsLogSearch : Table {

		/// <summary>
		/// ArrIndex, an Int64 list identifier, also appears in the region and video list classes;
		/// each class builds its own Column object, so they are never one shared instance.
		/// </summary>
		private readonly Column arrIndexColumn = new Column("ArrIndex", DbType.Int64);
		private readonly Column contentTitleColumn = new Column("ContentTitle", DbType.String);
		private readonly Column objectTypeColumn = new Column("ObjectType", DbType.String);
		/// <summary>
		/// ObjectId is DbType.Int64 while ObjectType and ObjectName are DbType.String, so the id is
		/// numeric and the object's kind is text.
		/// </summary>
		private readonly Column objectIdColumn = new Column("ObjectId", DbType.Int64);
		private readonly Column objectNameColumn = new Column("ObjectName", DbType.String);
		/// <summary>
		/// By its summary this is the operation time; it uses the same "CreateTime" name and
		/// DbType.DateTime as the landing-page component class, but it is a separate Column object.
		/// </summary>
		private readonly Column createTimeColumn = new Column("CreateTime", DbType.DateTime);
		private readonly Column contentLogColumn = new Column("ContentLog", DbType.String);
		/// <summary>
		/// Operator and the operator's IP are both DbType.String, so IPv4 and IPv6 text forms fit
		/// the same column.
		/// </summary>
		private readonly Column operatorColumn = new Column("Operator", DbType.String);
		private readonly Column optIpColumn = new Column("OptIp", DbType.String);

		/// <summary>
		/// 列表唯一标识
		/// </summary>
		public Column ArrIndex { get { return arrIndexColumn; } }
		/// <summary>
		/// 标题
		/// </summary>
		public Column ContentTitle { get { return contentTitleColumn; } }
		/// <summary>
		/// 对象类型
		/// </summary>
		public Column ObjectType { get { return objectTypeColumn; } }
		/// <summary>
		/// 对象ID
		/// </summary>
		public Column ObjectId { get { return objectIdColumn; } }
		/// <summary>
		/// 对象名称
		/// </summary>
		public Column ObjectName { get { return objectNameColumn; } }
		/// <summary>
		/// 操作时间
		/// </summary>
		public Column CreateTime { get { return createTimeColumn; } }
		/// <summary>
		/// 操作日志
		/// </summary>
		public Column ContentLog { get { return contentLogColumn; } }
		/// <summary>
		/// 操作人
		/// </summary>
		public Column Operator { get { return operatorColumn; } }
		/// <summary>
		/// 操作IP
		/// </summary>
		public Column OptIp { get { return optIpColumn; } }
	}
	
	/// <summary>
	///  任务工具-地域
	/// </summary>
	public class MaterialToolsRegionList : Table {

		/// <summary>
		/// Both ArrIndex and the region Id are DbType.Int64, so a row has two numeric identifiers:
		/// the list's own index and the region id.
		/// </summary>
		private readonly Column arrIndexColumn = new Column("ArrIndex", DbType.Int64);
		private readonly Column idColumn = new Column("Id", DbType.Int64);
		private readonly Column nameColumn = new Column("Name", DbType.String);
		/// <summary>
		/// ParentId is DbType.Int64 like Id, so a city row's ParentId can hold the Id of its
		/// province row and a province row's can hold its country's, building the
		/// country-region-city tree by id.
		/// </summary>
		private readonly Column parentIdColumn = new Column("ParentId", DbType.Int64);
		/// <summary>
		/// RegionLevel is DbType.String and, by its summary, holds the words country, region or
		/// city as text, not a numeric level.
		/// </summary>
		private readonly Column regionLevelColumn = new Column("RegionLevel", DbType.String);

		/// <summary>
		/// 唯一ID
		/// </summary>
		public Column ArrIndex { get { return arrIndexColumn; } }
		/// <summary>
		/// 地域ID
		/// </summary>
		public Column Id { get { return idColumn; } }
		/// <summary>
		/// 地域名称
		/// </summary>
		public Column Name { get { return nameColumn; } }
		/// <summary>
		/// 上级地域ID
		/// </summary>
		public Column ParentId { get { return parentIdColumn; } }
		/// <summary>
		/// 投放级别 country：国家 region：省份 city：城市
		/// </summary>
		public Column RegionLevel { get { return regionLevelColumn; } }
	}
	
	/// <summary>
	/// 非通投视频素材列表及筛选
	/// </summary>
	public class MaterialToolsVideoList : Table {

		/// <summary>
		/// In this class Id is declared before ArrIndex, and both are DbType.Int64.
		/// </summary>
		private readonly Column idColumn = new Column("Id", DbType.Int64);
		private readonly Column arrIndexColumn = new Column("ArrIndex", DbType.Int64);
		/// <summary>
		/// Width and Height are DbType.Int64; unlike the image upload class, no unit is given for
		/// them here.
		/// </summary>
		private readonly Column widthColumn = new Column("Width", DbType.Int64);
		private readonly Column heightColumn = new Column("Height", DbType.Int64);
		/// <summary>
		/// The video address is a single DbType.String column named "Url".
		/// </summary>
		private readonly Column urlColumn = new Column("Url", DbType.String);

		/// <summary>
		/// 组件ID
		/// </summary>
		public Column Id { get { return idColumn; } }
		/// <summary>
		/// 列表唯一标识
		/// </summary>
		public Column ArrIndex { get { return arrIndexColumn; } }
		/// <summary>
		/// 宽
		/// </summary>
		public Column Width { get { return widthColumn; } }
		/// <summary>
		/// 高
		/// </summary>
		public Column Height { get { return heightColumn; } }
		/// <summary>
		/// url
		/// </summary>
		public Column Url { get { return urlColumn; } }
	}
	
	/// <summary>
	/// 物料库-联投包
	/// </summary>
	public class MaterialUnionFlowPackage : Table {

		/// <summary>
		/// FlowPackageId is the only Int64 column in this class; name, status, type and Rit are all
		/// DbType.String.
		/// </summary>
		private readonly Column flowPackageIdColumn = new Column("FlowPackageId", DbType.Int64);
		private readonly Column nameColumn = new Column("Name", DbType.String);
		private readonly Column statusColumn = new Column("Status", DbType.String);
		private readonly Column flowPackageTypeColumn = new Column("FlowPackageType", DbType.String);
		/// <summary>
		/// The Rit column is given the name string "Rit", the same as its property, and is
		/// DbType.String.
		/// </summary>
		private readonly Column ritColumn = new Column("Rit", DbType.String);

		/// <summary>
		/// 流量包ID
		/// </summary>
		public Column FlowPackageId { get { return flowPackageIdColumn; } }
		/// <summary>
		/// 组件名称
		/// </summary>
		public Column Name { get { return nameColumn; } }
		/// <summary>
		/// 组件状态
		/// </summary>
		public Column Status { get { return statusColumn; } }
		/// <summary>
		/// 组件类型
		/// </summary>
		public Column FlowPackageType { get { return flowPackageTypeColumn; } }
		/// <summary>
		///  资源位
		/// </summary>
		public Column Rit { get { return ritColumn; } }
	}
	
	/// <summary>
	///  任务工具-图片上传
	/// </summary>
	public class MaterialUploadImage : Table {

		/// <summary>
		/// The material Id is DbType.Int64; the two image URLs below are separate String columns.
		/// </summary>
		private readonly Column idColumn = new Column("Id", DbType.Int64);
		private readonly Column srcImageUrlColumn = new Column("SrcImageUrl", DbType.String);
		private readonly Column nameColumn = new Column("Name", DbType.String);
		/// <summary>
		/// Width and Height are Int64 pixel counts by their summaries, so an image 1080 pixels wide
		/// is stored as 1080.
		/// </summary>
		private readonly Column widthColumn = new Column("Width", DbType.Int64);
		private readonly Column heightColumn = new Column("Height", DbType.Int64);
		/// <summary>
		/// Size is an Int64 count of KB, so a 1.5 MB image is 1536; an integer column cannot hold a
		/// fraction of a KB.
		/// </summary>
		private readonly Column sizeColumn = new Column("Size", DbType.Int64);
		/// <summary>
		/// HcImageUrl is the URL returned after a successful upload and is kept apart from
		/// SrcImageUrl, so each image row has both a source URL and a returned URL.
		/// </summary>
		private readonly Column hcImageUrlColumn = new Column("HcImageUrl", DbType.String);
		/// <summary>
		/// LocalStatus is DbType.String, so the upload status is held as text rather than as a
		/// numeric code.
		/// </summary>
		private readonly Column localStatusColumn = new Column("LocalStatus", DbType.String);

		/// <summary>
		/// 物料ID
		/// </summary>
		public Column Id { get { return idColumn; } }
		/// <summary>
		/// 图片URL
		/// </summary>
		public Column SrcImageUrl { get { return srcImageUrlColumn; } }
		/// <summary>
		/// 图片名称
		/// </summary>
		public Column Name { get { return nameColumn; } }
		/// <summary>
		/// 图片宽度，以像素为单位
		/// </summary>
		public Column Width { get { return widthColumn; } }
		/// <summary>
		/// 图片高度，以像素为单位
		/// </summary>
		public Column Height { get { return heightColumn; } }
		/// <summary>
		/// 图片大小，单位KB
		/// </summary>
		public Column Size { get { return sizeColumn; } }
		/// <summary>
		/// 图片上传成功后返回的头条侧url
		/// </summary>
		public Column HcImageUrl { get { return hcImageUrlColumn; } }
		/// <summary>
		/// 公共上传素材状态
		/// </summary>
		public Column LocalStatus { get { return localStatusColumn; } }
	}
}
