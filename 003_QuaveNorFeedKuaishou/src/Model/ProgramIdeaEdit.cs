// The feed layer's program-creative edit model (QuaveNor.Feed.Kuaishou.Model), which Idea.Add/Edit,
// Model2ApiModel and the 036 KuaiShou screens name: the counterpart of 008's QuaveNor.Model.ProgramIdeaKsEdit
// beside this layer's ProgramIdeaInfo and PhotoList, with the same members.
using System;
using Prilarix.Common;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    ///  方案编辑的参数
    /// </summary>
    [Serializable]
    public class ProgramIdeaEdit
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// APP的包名
        /// <remarks> GroupTargetConfig.PackageTarget.TargetMethod = 2时需要，若该值为空或本参数无此项，将沿用现有计划下的应用包名 </remarks>
        /// </summary>
        public string PackageName { get; set; }

        /// <summary>
        /// 横版视频图片素材id列表
        /// <remarks> 自定义模式下该值可以为空; 图片ID和视频ID的集合不能同时为空 </remarks>
        /// </summary>
        public string[] HorizontalPhotoIds { get; set; }

        /// <summary>
        /// 竖版视频图片素材id列表
        /// <remarks> 自定义模式下该值可以为空; 图片ID和视频ID的集合不能同时为空 </remarks>
        /// </summary>
        public string[] VerticalPhotoIds { get; set; }

        /// <summary>
        /// 横图视频路径列表
        /// <remarks>系统刷选该值需要赋值为Null</remarks>
        /// </summary>
        public List<KeyValueItem> HorizontalVideoPaths { get; set; }

        /// <summary>
        /// 竖图视频路径列表
        /// <remarks>系统刷选该值需要赋值为Null</remarks>
        /// </summary>
        public List<KeyValueItem> VerticalVideoPaths { get; set; }

        /// <summary>
        /// 视频封面图片token列表
        /// <remarks> 仅横版视频使用，与photoList一一对应；当使用封面自动化时，此字段不生效 </remarks>
        /// </summary>
        public string[] CoverImageTokens { get; set; }

        /// <summary>
        /// 视频封面图片路径列表
        /// <remarks> 仅横版视频使用，与photoList一一对应；当使用封面自动化时，此字段不生效 </remarks>
        /// </summary>
        public List<KeyValueItem> CoverImagePaths { get; set; }

        /// <summary>
        /// 工具Id
        /// <remarks>系统刷选该值需要赋值为Null</remarks>
        /// </summary>
        public long? SiteId { get; set; }

        /// <summary>
        /// 封面角标
        /// <remarks> 0 - 删除;  1 - 视频时长; 2 - 播放量; 3 - 等级 （当使用封面自动化时，此字段不生效）</remarks>
        /// </summary>
        public int[] StickerStyles { get; set; }

        /// <summary>
        /// 视频文字标题列表
        /// <remarks> 与photoList一一对应（当使用封面自动化时，此字段不生效）; 文字标题限制2~35字长度 (已废弃，请使用封面功能-封面文案)</remarks>
        /// </summary>
        public string[] CoverSlogans { get; set; }

        /// <summary>
        /// 下载按钮文案列表
        /// <remarks> 不传值时沿用旧值; 长度限制4~8 ,不传沿用旧值;传空时,清空 </remarks>
        /// </summary>
        public string ActionBar { get; set; }

        /// <summary>
        /// 创意描述列表
        /// <remarks> 长度限制4~45 ,不传沿用旧值;传空时,清空 </remarks>
        /// </summary>
        public string[] Captions { get; set; }

        /// <summary>
        /// 点击链接（百度map链接）													
        /// <remarks> 长度限制16~1024; 不传沿用旧值;传空时,清空</remarks>
        /// </summary>
        public string ClickUrl { get; set; }

        /// <summary>
        /// ActionBar按钮点击链接
        /// <remarks> 不传值时沿用旧值; 长度限制1~1024; 传空时,清空 </remarks>
        /// </summary>
        public string ActionbarClickUrl { get; set; }

        /// <summary>
        /// 创意类型
        /// <remarks>1.原生图文（中）2.原生图文（中）带道具3.原生视频（中）4.原生图文（大）5.原生视频（大）8.联盟图文（大）9.联盟图文（小）10.联盟图文（组图）11.联盟视频（大）12.联盟视频（小）13.原生图文（组图）
        //14.游戏开屏 15.游戏视频 16.AI效果素材 （旧值表示创意类型适用站点，0 - 所有站点;1 - 原生;2 - 流量自定义）</remarks>
        /// </summary>
        public int? CreativeCategory { get; set; }

        /// <summary>
        /// 开启封面自动化时，此字段不生效
        /// <remarks> 如果为Null，将删除 </remarks>
        /// </summary>
        public string[] CreativeTag { get; set; }

        /// <summary>
        /// 封面自动化开关 true 开启;false 关闭  //计划开启封面自动化时，会忽略photoList中的coverUrl和sloganId字段，详情请参见字段说明
        /// </summary>
        public bool? SmartCover { get; set; }

        /// <summary>
        /// 资产型挖掘开关
        /// </summary>
        public bool? AssetMining { get; set; }

        /// <summary>
        /// 竖版视频（padStyle=2）中的单个视频的标题必须在 [0~20] 字内
        /// <remarks>  除视频跳转类型（jumpType=11）及继承类型（jumpType=14）外,创意位置的跳转目标必须和计划一致 </remarks>
        /// </summary>
        public PhotoList[] PhotoList { get; set; }
        
        /// <summary>
        /// Only the listed fields carry over; AccountId, the video and cover path lists, SmartCover
        /// and AssetMining are not set on the info object.
        /// </summary>
        public ProgramIdeaInfo ToInfo()
        {
            // Arrays and PhotoList are passed by reference, so later changes to this edit's arrays
            // show through in the returned info.
            return new ProgramIdeaInfo()
            {
                GroupId = GroupId,
                PackageName = PackageName,
                HorizontalPhotoIds = HorizontalPhotoIds,
                VerticalPhotoIds = VerticalPhotoIds,
                CoverImageTokens = CoverImageTokens,
                SiteId = SiteId,
                StickerStyles = StickerStyles,
                CoverSlogans = CoverSlogans,
                ActionBar = ActionBar,
                Captions = Captions,
                ClickUrl = ClickUrl,
                ActionbarClickUrl = ActionbarClickUrl,
                CreativeCategory = CreativeCategory,
                CreativeTag = CreativeTag,
                PhotoList = PhotoList
            };
        }

        /// <summary>
        /// Copies every field except HorizontalVideoPaths, VerticalVideoPaths and CoverImagePaths,
        /// which stay null on the copy. The arrays go through CopyValueHelper.CopyValue so the copy
        /// can be edited apart from this object.
        /// </summary>
        public ProgramIdeaEdit GetCopy()
        {
            // PhotoList gets a new array holding the same PhotoList element references. Replacing
            // an element in the copy leaves this object alone, but changing a property of an
            // element is seen by both.
            return new ProgramIdeaEdit()
            {
                AccountId = AccountId,
                ActionBar = ActionBar,
                ActionbarClickUrl = ActionbarClickUrl,
                AssetMining = AssetMining,
                Captions = CopyValueHelper.CopyValue(Captions),
                ClickUrl = ClickUrl,
                CoverImageTokens = CopyValueHelper.CopyValue(CoverImageTokens),
                CoverSlogans = CopyValueHelper.CopyValue(CoverSlogans),
                CreativeCategory = CreativeCategory,
                CreativeTag = CopyValueHelper.CopyValue(CreativeTag),
                GroupId = GroupId,
                HorizontalPhotoIds = CopyValueHelper.CopyValue(HorizontalPhotoIds),
                PackageName = PackageName,
                SiteId = SiteId,
                SmartCover = SmartCover,
                StickerStyles = CopyValueHelper.CopyValue(StickerStyles),
                VerticalPhotoIds = CopyValueHelper.CopyValue(VerticalPhotoIds),
                PhotoList = PhotoList == null ? null : new List<PhotoList>(PhotoList).ToArray()
            };
        }
    }
}
