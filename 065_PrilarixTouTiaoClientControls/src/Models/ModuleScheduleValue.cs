/*
 * Holds the data a schedule component passes around: the source video, a map from string keys to
 * integer lists, extra text blocks and brand ids. Both Create overloads fill only Video, either
 * converting a DyVideo through DouyinVideoExports.VideoToVideoInfo or taking a VideoInfo as given,
 * so the other properties stay null. Validity depends only on the video, and GetAllBlocks merges
 * the stored Blocks with the video's title and custom description.
 */
using System.Collections.Generic;
using System.Linq;
using VideoInfo = global::QuaveNor.Toutiao.Model.VideoInfo;

namespace Prilarix.TouTiao.Client.Controls.Models
{
    /// <summary>
    /// 模块排期-组件数据
    /// </summary>
    public class ModuleScheduleValue
    {
        /// <summary>
        /// 关联的视频原始属性
        /// </summary>
        public VideoInfo Video { get; set; }

        /// <summary>
        /// 时间（0:8:00）
        /// </summary>
        public Dictionary<string, List<int>> Schedule { get; set; }

        /// <summary>
        /// 视频标题
        /// </summary>
        public string[] Blocks { get; set; }

        /// <summary>
        /// 视频关联的品牌
        /// </summary>
        public int[] Brands { get; set; }

        public static ModuleScheduleValue Create(DyVideo video)
        {
            return new ModuleScheduleValue()
            {
                Video = DouyinVideoExports.VideoToVideoInfo(video)
            };
        }
        public static ModuleScheduleValue Create(VideoInfo video)
        {
            return new ModuleScheduleValue()
            {
                Video = video
            };
        }
        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="checkFile">本地判定视频是否存在</param>
        /// <returns></returns>
        public bool CheckValid(bool checkFile)
        {
            // A missing Video makes the value invalid and returns false instead of throwing.
            return Video?.CheckValid(checkFile) ?? false;
        }
        /// <summary>
        /// 获取所有视频标题
        /// </summary>
        /// <returns></returns>
        public string[] GetAllBlocks()
        {
            List<string> blocks = new List<string>();
            // Null or empty Blocks are skipped, so the result may hold only the video texts, or
            // nothing.
            if (Blocks != null && Blocks.Length > 0)
            {
                blocks.AddRange(Blocks);
            }
            if (Video != null)
            {
                List<string> texts = new List<string>();
                if (!string.IsNullOrEmpty(Video.GetTitle()))
                {
                    texts.Add(Video.GetTitle());
                }
                if (!string.IsNullOrEmpty(Video.GetCustomDesc()))
                {
                    texts.Add(Video.GetCustomDesc());
                }
                // Duplicates are removed twice: first between title and description, then across
                // all sources. For example, Blocks {"A","B"} with title "B" and description "C"
                // gives {"A","B","C"}, since Distinct keeps first-seen order.
                blocks.AddRange(texts.Distinct());
            }
            return blocks.Distinct().ToArray();
        }
    }
}
