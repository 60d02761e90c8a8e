/*
 * Describes a Table of big-picture creatives edited locally, with one private readonly Column per
 * property. The columns run from the creative ID through local edit flags, review state and
 * invalid reasons to the JSON-valued logo, video and image columns. Unlike the report classes it
 * derives from Table, not TableReportConvert. Every property is a get-only accessor marked
 * NoInlining that returns its field unchanged, so the value ranges and length limits appear only
 * in the doc comments and this class checks no value.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 创意大图编辑器
    /// </summary>
    public class IdeaBigPicEditor : Table
    {
        /// <summary>
        /// The fields map one-to-one onto the properties below. They are readonly, so the language
        /// lets them be assigned only by an initializer or a constructor.
        /// </summary>
        private readonly Column IdeaId_;
        /// <summary>
        /// LocalStatus_, EditorTag_ and CommonEditorTag_ record the local edit state, which is kept
        /// apart from the review status in State_ and InvalidReasonList_ further down.
        /// </summary>
        private readonly Column LocalStatus_;
        private readonly Column EditorTag_;
        private readonly Column CommonEditorTag_;
        /// <summary>
        /// RepeatTag_ says whether a history exists and Repeat_ holds the historical title mark, so
        /// read the two together.
        /// </summary>
        private readonly Column RepeatTag_;
        private readonly Column Repeat_;
        private readonly Column ErroInfo_;
        private readonly Column Style_;
        private readonly Column ShowMode_;
        /// <summary>
        /// ClickMonitorUrl_ and ExposureMonitorUrl_ are separate columns: one is for click tracking
        /// and the other for impression tracking.
        /// </summary>
        private readonly Column ClickMonitorUrl_;
        private readonly Column ExposureMonitorUrl_;
        private readonly Column Pause_;
        private readonly Column Wildcards_;
        private readonly Column State_;
        private readonly Column InvalidReasonList_;
        private readonly Column Label_;
        private readonly Column Industry_;
        /// <summary>
        /// According to their docs, LogoId_, VideoId_ and Pic1Img_ hold JSON text, so readers must
        /// parse them rather than treat them as plain IDs or URLs.
        /// </summary>
        private readonly Column LogoId_;
        private readonly Column Title_;
        private readonly Column VideoId_;
        private readonly Column Source_;
        private readonly Column Pic1Img_;

        /// <summary>
        /// 创意大图Id
        /// </summary>
        public Column IdeaId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.IdeaId_; }
        }
        /// <summary>
        /// 本地状态(0:未修改,1:修改,2:新增)
        /// </summary>
        public Column LocalStatus
        {
            // Returns the Column descriptor, not a stored code. Nothing here range-checks the
            // values 0, 1 and 2.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.LocalStatus_; }
        }
        /// <summary>
        /// 编辑器标注(0:无编辑过,1:编辑过)
        /// </summary>
        public Column EditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.EditorTag_; }
        }
        /// <summary>
        /// 通投产生的一键编辑标注(0:无编辑过,1:编辑过)
        /// </summary>
        public Column CommonEditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.CommonEditorTag_; }
        }
        /// <summary>
        /// 上期的标题标注(0:无历史,1:有历史)
        /// </summary>
        public Column RepeatTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.RepeatTag_; }
        }
        /// <summary>
        /// 历史创意标题标注
        /// </summary>
        public Column Repeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Repeat_; }
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public Column ErroInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ErroInfo_; }
        }
        /// <summary>
        /// 创意样式( 当前仅支持一种样式)
        /// type=11 图片自定义创意
        /// 创意效果：左右型图片创意
        /// 左边：纯文字型文字自定义创意，上一行文字描述第一行，下一行文字描述第二行
        /// 右边：上图片自定义创意，图片大小：75*75，图片存储：不支持云图库
        /// </summary>
        public Column Style
        {
            // The doc lists one supported style, type 11, but the column itself does not restrict
            // the stored value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Style_; }
        }
        /// <summary>
        /// 展现模板类型(1:上下型 / 2:左右型 / 3:综合型)
        /// </summary>
        public Column ShowMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ShowMode_; }
        }
        /// <summary>
        /// 点击监测地址
        /// </summary>
        public Column ClickMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ClickMonitorUrl_; }
        }
        /// <summary>
        /// 曝光监测地址
        /// </summary>
        public Column ExposureMonitorUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.ExposureMonitorUrl_; }
        }
        /// <summary>
        /// 是否暂停（0:否;1:是）
        /// </summary>
        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Pause_; }
        }
        /// <summary>
        /// 关键词中的通配符
        /// </summary>
        public Column Wildcards
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Wildcards_; }
        }
        /// <summary>
        /// 状态
        /// ENABLE 有效
        /// LOCATION_LIMITED 物理位置限定，此状态下创意不可被搜索
        /// DELETE 删除
        /// DISAPPROVED 审查不通过
        /// LIMIT_FILTERED 行业比例限定，此状态下创意不可被搜索
        /// PARAM_FORMAT_ERROR 思路提示中有缺少或者格式不合法的
        /// ERROR 审核过程中某时刻出现异常
        /// NO_AUDIT_STATUS 无审核状态
        /// WAIT_AUDIT 待审核
        /// REVIEW_SUSPENDED 人工审核暂停状态
        /// </summary>
        public Column State
        {
            // Two of the listed states, LOCATION_LIMITED and LIMIT_FILTERED, leave the creative
            // unsearchable even though they are neither DELETE nor DISAPPROVED.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.State_; }
        }
        /// <summary>
        /// 状态不合法原因
        /// 0，正常状态
        /// 1，非法监测链接
        /// 2，创意长度不合法
        /// 3，非法来访url
        /// 4，非法点击链接(该链接不是由点击宝系统返回的跳转链接，无法完成跳转)
        /// 5，非法流式图片地址
        /// 6，用户账户不存在
        /// 7，非法物料定向
        /// 8，TOP标题中包含了三级行业代表词
        /// 9，标题、描述里边包含敏感词
        /// 10，来访地址字面违规，域名备案不通过
        /// 11，移动创意标题中带有亲戚称呼须至创意库替换后才能通过审核
        /// 12，当前行业被行业限制无法投放(包含的行业标签是被限制投放的行业)
        /// 13，创意标题中带有非法用词
        /// 14，创意行业标签里含有非法行业标签代表词
        /// 15，创意行业标签是当前商家无权限的行业
        /// 16，图片无法访问
        /// 17，图片格式不是规定的格式
        /// 18，图片文件大小过大
        /// 19，没有填写计数监测地址
        /// 20，计数监测URL数量超过限制
        /// 21，非法计数监测URL地址
        /// 22，计数监测不符合规范
        /// 23, GROUP的URL关联的标签存在非法信息
        /// 24, SUB_TITLE的本品词重复检查出错
        /// 25, 标题违规同义词提醒
        /// 26, 行业标识被限制使用：使用的行业标识在客户账户中被限制使用
        /// 27, CM实时检测创意状态更新
        /// 32, Deeplink跳转无效
        /// </summary>
        public Column InvalidReasonList
        {
            // The documented reason codes run from 0 to 27 and then jump to 32. Code 0 marks the
            // normal state, and every other code names an invalid reason.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InvalidReasonList_; }
        }
        /// <summary>
        /// 标签，不能是敏感词汇。若包含特殊符号，如空格、括号等，将无法添加
        /// 长度限制：小于14字节，标签个数&lt;=3个
        /// </summary>
        public Column Label
        {
            // The limits of under 14 bytes and at most 3 labels exist only in the doc; this getter
            // does not enforce them.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Label_; }
        }
        /// <summary>
        /// 创意行业
        /// </summary>
        public Column Industry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Industry_; }
        }
        /// <summary>
        /// 创意页的logo地址（json）
        /// </summary>
        public Column LogoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.LogoId_; }
        }
        /// <summary>
        /// 创意标题（限6-22个中英文，不能有空格，不支持emoji）
        /// 推荐写法：核心词+2个修饰词
        /// </summary>
        public Column Title
        {
            // This class does not check the 6 to 22 character limit or the no-space and no-emoji
            // rules.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Title_; }
        }
        /// <summary>
        /// 创意页的视频地址(json)
        /// </summary>
        public Column VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.VideoId_; }
        }
        /// <summary>
        /// 创意来源
        /// </summary>
        public Column Source
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Source_; }
        }
        /// <summary>
        /// 图片地址(json格式)
        /// width="85" height="85"
        /// </summary>
        public Column Pic1Img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Pic1Img_; }
        }
    }
}
