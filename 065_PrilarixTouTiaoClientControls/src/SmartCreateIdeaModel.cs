/*
 * Data holders for a smart creative flow. SmartCreateIdeaModel groups an idea group name, a list
 * of SmartAddIdeaData entries, a creative material mode, title materials, abstract materials and
 * an error string. Copying happens in layers: Copy builds new lists but shares their elements, and
 * CloneDeep also copies each SmartAddIdeaData, which in turn copies its ImageItem.
 * SmartAddIdeaTagData and ProCreativeMediaList each give a member-wise Copy, and
 * ModuleSmartAddDynamic holds two string switches.
 */
using Prilarix.Data.V3.Toutiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using System.Collections.Generic;
using AbstractMaterials = global::QuaveNor.Model.AbstractMaterials;

namespace Prilarix.TouTiao.Client.Controls
{
    public class SmartCreateIdeaModel
    {
        /// <summary>
        /// 是否编辑状态
        /// </summary>
        public bool? Edit { get; set; }
        /// <summary>
        /// 创意组名称
        /// </summary>
        public string IdeaGroupName { get; set; }
        /// <summary>
        /// 创意数据
        /// </summary>
        public List<SmartAddIdeaData> IdeaDataList { get; set; }

        /// <summary>
        /// 程序化创意类型
        /// </summary>
        public ECreativeMaterialMode? CreativeMaterialMode { get; set; }
        /// <summary>
        /// 程序化创意标题素材列表
        /// </summary>
        public List<Target.Control.Custom.TitleList> TitleMaterialList{ get; set; }
        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorInfo { get; set; }


        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        internal SmartCreateIdeaModel Copy()
        {
            // Edit is not carried over, so every copy starts with Edit null whatever the source
            // held.
            SmartCreateIdeaModel ret = new SmartCreateIdeaModel();
            ret.IdeaGroupName = this.IdeaGroupName;
            // A null list stays null in the copy. A non-null list becomes a new list over the same
            // element objects. Adding or removing entries in the copy leaves the source alone, but
            // changing a shared entry's properties shows in both.
            if (this.IdeaDataList != null)
            {
                ret.IdeaDataList = new List<SmartAddIdeaData>(this.IdeaDataList);
            }
            ret.ErrorInfo = this.ErrorInfo;
            ret.CreativeMaterialMode = this.CreativeMaterialMode;
            if (this.TitleMaterialList != null)
            {
                ret.TitleMaterialList = new List<Target.Control.Custom.TitleList>(this.TitleMaterialList);
            }
            // There is no null check here, so this relies on the constructor having set the field.
            // Because the field is public, a caller can set it to null, and then the List
            // constructor throws ArgumentNullException.
            ret.AbstractMaterials = new List<AbstractMaterials>(this.AbstractMaterials);
            return ret;
        }

        // The form SmartAddIdeaList calls (CloneDeep): Copy, with each creative entry copied as well.
        internal SmartCreateIdeaModel CloneDeep()
        {
            // The shallow Copy comes first, so name, mode, error text, title list and material
            // list all follow Copy's rules unchanged.
            SmartCreateIdeaModel ret = Copy();
            // ConvertAll puts a new SmartAddIdeaData in place of each shared one, so a list of two
            // entries gives two new objects. Each entry's Copy calls ImageItem.Copy, so an entry
            // whose ImageItem is null throws NullReferenceException here. TitleMaterialList and
            // AbstractMaterials elements stay shared.
            if (ret.IdeaDataList != null) ret.IdeaDataList = ret.IdeaDataList.ConvertAll(x => x.Copy());
            return ret;
        }
        // The form SmartAddMaterialMatch calls (ToCopy): Copy.
        internal SmartCreateIdeaModel ToCopy()
        {
            // ToCopy is the same as Copy: the idea entries are not cloned, so edits to an entry
            // through this result also reach the source.
            return Copy();
        }
        public SmartCreateIdeaModel()
        {
            // An empty list is set up here so that Copy can copy AbstractMaterials without a null
            // check.
            this.AbstractMaterials = new List<AbstractMaterials>();
        }

        /// <summary>
        /// 素材列表
        /// </summary>
        public List<AbstractMaterials> AbstractMaterials;
    }
    /// <summary>
    /// A single creative entry in IdeaDataList: group name, mode, material type and the image item
    /// picked for it.
    /// </summary>
    public class SmartAddIdeaData
    {
        /// <summary>
        /// 创意组名称
        /// </summary>
        public string IdeaGroupName { get; set; }
        /// <summary>
        /// 程序化创意类型
        /// </summary>
        public ECreativeMaterialMode? CreativeMaterialMode { get; set; }
        /// <summary>
        /// 素材类型
        /// </summary>
        public EMaterialType1 ImageMode { get; set; }
        /// <summary>
        /// 图片素材列表
        /// </summary>
        public ModuleIdeaContentNew.ImageItem ImageItem { get; set; }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public SmartAddIdeaData Copy()
        {
            // Unlike the other fields, ImageItem goes through its own Copy, so this entry's image
            // data is not shared with the source; a null ImageItem throws.
            return new SmartAddIdeaData()
            {
                IdeaGroupName = this.IdeaGroupName,
                CreativeMaterialMode = this.CreativeMaterialMode,
                ImageMode = this.ImageMode,
                ImageItem = this.ImageItem.Copy()
            };
        }
    }

    /// <summary>
    /// A flat set of tag-level settings. The numeric settings are nullable, so "not set" is kept
    /// apart from zero.
    /// </summary>
    public class SmartAddIdeaTagData
    {
        /// <summary>
        /// 创意组名称
        /// </summary>
        public string IdeaTagName { get; set; }
        /// <summary>
        /// 评论
        /// </summary>
        public int? IsCommentDisable { get; set; }
        /// <summary>
        /// 下载类型
        /// </summary>
        public int? AdDownloadStatus { get; set; }
        /// <summary>
        /// 行业
        /// </summary>
        public Int64? ThirdIndustryId { get;set; }
        /// <summary>
        /// 关键词
        /// </summary>
        public String[] AdKeywords { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string SubTitle { get; set; }
        /// <summary>
        /// 来源
        /// </summary>
        public string Source { get; set; }
        /// <summary>
        /// app名称
        /// </summary>
        public string AppName { get; set; }

        /// <summary>
        /// 动态创意选择项
        /// </summary>
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public SmartAddIdeaTagData Copy()
        {
            // The AdKeywords and DynamicCreativeSwitch arrays are assigned by reference, so the
            // copy shares them: replacing an element in one shows in the other, while giving the
            // copy a new array does not affect the source.
            return new SmartAddIdeaTagData()
            {
                IdeaTagName = this.IdeaTagName,
                IsCommentDisable = this.IsCommentDisable,
                AdDownloadStatus = this.AdDownloadStatus,
                ThirdIndustryId = this.ThirdIndustryId,
                AdKeywords = this.AdKeywords,
                Source = this.Source,
                AppName = this.AppName,
                SubTitle = this.SubTitle,
                DynamicCreativeSwitch = this.DynamicCreativeSwitch,
            };
        }

    }

    /// <summary>
    /// 程序化创意创意素材封装类
    /// </summary>
    public class ProCreativeMediaList
    {
        /// <summary>
        /// 素材类型
        /// </summary>
        public EMaterialType1 ImageMode { get; set; }
        /// <summary>
        /// 图片ID
        /// </summary>
        public string ImageId { get; set; }
        /// <summary>
        /// 图片MD5
        /// </summary>
        public string ImageMd5 { get; set; }
        /// <summary>
        /// 图片名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 图片本地路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 播放视频ID
        /// </summary>
        public string VideoId { get; set; }
        /// <summary>
        /// 播放视频MD5
        /// </summary>
        public string VideoMd5 { get; set; }
        /// <summary>
        /// 播放视频名称
        /// </summary>
        public string VideoName { get; set; }
        /// <summary>
        /// 播放视频地址
        /// </summary>
        public string VideoPath { get; set; }
        /// <summary>
        /// 播放视频本地路径
        /// </summary>
        public QuaveNor.MyUriEx VideoUri { get; set; }

        /// <summary>
        /// 复制方法
        /// </summary>
        /// <returns></returns>
        public ProCreativeMediaList Copy()
        {
            // Every value is assigned member-wise as it stands; VideoUri is passed along as the
            // same value and is not copied through any method.
            return new ProCreativeMediaList()
            {
                ImageId = this.ImageId,
                ImageMd5 = this.ImageMd5,
                ImageMode = this.ImageMode,
                ImageName = this.ImageName,
                ImagePath = this.ImagePath,
                VideoId = this.VideoId,
                VideoMd5 = this.VideoMd5,
                VideoName = this.VideoName,
                VideoPath = this.VideoPath,
                VideoUri = this.VideoUri
            };
        }
    }

    /// <summary>
    /// The Serializable attribute lets runtime serializers that check for it handle this type. Both
    /// switches are kept as strings, so any parsing into on/off is left to the code that reads
    /// them.
    /// </summary>
    [Serializable]
    public class ModuleSmartAddDynamic
    {
        /// <summary>
        /// 组动态创意是否开启
        /// </summary>
        public string GroupDynamic { get; set; }

        /// <summary>
        /// 创意动态创意是否开启
        /// </summary>
        public string PlanDynamic { get; set; }
    }
}
