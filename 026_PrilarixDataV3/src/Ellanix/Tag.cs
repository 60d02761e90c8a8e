/*
 * Declares schema-style classes for tags, tag groups, tag values, articles, image and video
 * relations, task records, task history and user settings; each derives from Table and exposes
 * only get-only Column properties. No class declares a constructor or any other member, so nothing
 * here assigns those properties. The classes relate to each other only through repeated column
 * names such as TagId, TagGroupId, AccountId and Plat. Matching rows across classes therefore
 * depends on keeping those names and their meanings in step.
 */
using QuaveNor.V3;

namespace Prilarix.Data.V3.Ellanix
{
    /// <summary>
    /// Joins a TagGroupId and a TagId with one typed value plus PlatformId and AccountKey; the
    /// account column is named AccountKey here, while the other classes use AccountId.
    /// </summary>
    public class TagValue : Table
    {
        //标签分组id
        public Column TagGroupId { get; }

        //标签ID
        public Column TagId { get; }

        //对应标签的Type和value对应表格一致。
        public Column TagType { get; }

        //标签Field的值，如果是文本文件的话，填写为string。如果是数值型的话，写double
        public Column CTagValue { get; }

        //素材平台id
        public Column PlatformId { get; }

        //账户id
        public Column AccountKey { get; }
    }

    /// <summary>
    /// ParentId lets tags form a tree, and TagGroupId matches the column of the same name in
    /// TagGroup and TagValue.
    /// </summary>
    public class Tag : Table
    {
        //标签ID
        public Column TagId { get; }

        //标签名称，唯一确定该标签
        public Column TagName { get; }

        //标签颜色
        public Column TagColor { get; }

        //用户搜索使用
        public Column SearchKey { get; }

        //父节点ID
        public Column ParentId { get; }

        //标签分组ID
        public Column TagGroupId { get; }

        //TagType枚举 标签类型
        public Column Type { get; }
    }

    /// <summary>
    /// Type here and Tag.Type are both tied to the TagType enum by their comments, so a change to
    /// that enum touches both tables.
    /// </summary>
    public class TagGroup : Table
    {
        //标签库分组Id
        public Column TagGroupId { get; }

        //标签分组名称
        public Column TagGroupName { get; }

        //表明该群的类型，单选还是多选。枚举值1代表单选，2代表多选。
        public Column GroupType { get; }

        //TagType的文本值
        public Column TypeName { get; }

        //创建时间
        public Column CTime { get; }

        //标签的type类型 定义
        public Column Type { get; }
    }

    public class ArticleTag : Table
    {
        public Column Id { get; }

        public Column Name { get; }

        public Column UpdateTime { get; }
    }

    public class Article : Table
    {
        public Column Id { get; }

        public Column Text { get; }

        public Column UpdateTime { get; }
    }

    /// <summary>
    /// Holds only an ImageId and a TagId; VideoTagRelation and ArticleTagRelation follow the same
    /// two-column shape.
    /// </summary>
    public class ImageTagRelation : Table
    {
        public Column ImageId { get; }

        public Column TagId { get; }
    }

    public class UploadVideoItem : Table
    {
        public Column Plat { get; }

        public Column AccountId { get; }

        public Column SMd5 { get; }

        public Column TMd5 { get; }
    }

    /// <summary>
    /// Carries PlatId and AccountId much as UploadVideoItem carries Plat and AccountId, but with
    /// URL columns instead of MD5 columns.
    /// </summary>
    public class VideoRelation : Table
    {
        public Column PlatId { get; }

        public Column AccountId { get; }

        public Column SourceUrl { get; }

        public Column TargetUrl { get; }
    }

    public class VideoTagRelation : Table
    {
        public Column VideoId { get; }

        public Column TagId { get; }
    }

    public class ArticleTagRelation : Table
    {
        public Column ArticleId { get; }

        public Column TagId { get; }
    }

    /// <summary>
    /// Shares TaskType, Product, Plat, AccountId, CreateTime, CompleteTime, State and RunType with
    /// HistoryTask, which adds task ids, display text and log columns.
    /// </summary>
    public class TaskRecord : Table
    {
        // TaskType枚举
        public Column TaskType { get; }

        public Column Product { get; }

        public Column Plat { get; }

        public Column AccountId { get; }

        public Column AccountName { get; }

        // 完成时间
        public Column CompleteTime { get; }

        // 上传时间
        public Column CreateTime { get; }

        // 更新时间
        public Column UpdateTime { get; }

        // 运行类型: 1 表示增量 2 表示全量 3 表示 更新
        public Column RunType { get; }

        // 执行状态: 1成功 0失败
        public Column State { get; }

        public Column Tag { get; }
    }

    /// <summary>
    /// Material_Name keeps an underscore, unlike the other column names in this file.
    /// </summary>
    public class MaterialNames : Table
    {
        public Column MD5 { get; }

        public Column Material_Name { get; }

        // 投放平台
        public Column Plat { get; }
    }

    public class SmartCropRelation : Table
    {
        public Column PlatId { get; }

        public Column Type { get; }

        public Column SourceMd5 { get; }

        public Column TargetMd5 { get; }
    }

    /// <summary>
    /// RunType uses the same 1, 2, 3 coding as TaskRecord.RunType, so both must change together.
    /// </summary>
    public class HistoryTask : Table
    {
        public Column TaskType { get; }

        public Column Product { get; }

        public Column Plat { get; }

        public Column AccountId { get; }

        public Column CreateTime { get; }

        public Column CompleteTime { get; }

        public Column ParentTaskId { get; }

        public Column TaskId { get; }

        public Column TaskName { get; }

        // 任务执行历史记录详细
        public Column TaskDetail { get; }

        public Column State { get; }

        // 执行日志
        public Column ErrorLogPath { get; }

        // 前端需要显示的文本
        public Column TaskText { get; }

        public Column TaskTypeDesc { get; }

        public Column ShowCancel { get; }

        // 字段有时会作为子标题显示, 对应的子标题字段
        public Column SubTitle { get; }

        // 运行类型: 1 表示增量 2 表示全量 3 表示 更新
        public Column RunType { get; }
    }

    /// <summary>
    /// Pairs an OperType with an OperValue under a ProductId.
    /// </summary>
    public class UserConfig : Table
    {
        public Column OperType { get; }

        public Column ProductId { get; }

        public Column OperValue { get; }
    }
}
