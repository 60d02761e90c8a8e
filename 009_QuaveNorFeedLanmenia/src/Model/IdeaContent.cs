/*
 * Holds the titles, images, source, description, URLs and description text of an ad creative,
 * mirroring TemplateCreative.ideaContent field for field. The constructor copies these values in
 * from that type, ToMediaInfo copies them back out, and Copy duplicates this object. All three map
 * the same eleven fields one to one, so a field added to only one of them is lost on a round trip.
 */
using QuaveNor.BelnoDex;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class IdeaContent
    {
        public string Title { get; set; }
        public string HalfTitle { get; set; }
        public string b1_img { get; set; }
        public string Pic1Img { get; set; }
        public string Pic2Img { get; set; }
        public string Pic3Img { get; set; }
        public string Source { get; set; }
        public string Description { get; set; }
        public string TargetUrl { get; set; }
        public string ShowUrl { get; set; }
        public string Desctext { get; set; }

        public IdeaContent() { }
        public IdeaContent(TemplateCreative.ideaContent data)
        {
            // A null source does not throw; it leaves every property null, the same as the
            // parameterless constructor.
            if (data == null) return;
            Title = data.title;
            HalfTitle = data.half_title;
            b1_img = data.b1_img;
            Pic1Img = data.pic1_img;
            Pic2Img = data.pic2_img;
            Pic3Img = data.pic3_img;
            Source = data.source;
            Description = data.description;
            TargetUrl = data.target_url;
            ShowUrl = data.show_url;
            Desctext = data.desc_text;
        }

        /// <summary>
        /// Builds a new TemplateCreative.ideaContent on each call, so later changes to the result
        /// do not touch this object.
        /// </summary>
        public TemplateCreative.ideaContent ToMediaInfo()
        {
            return new TemplateCreative.ideaContent()
            {
                title = Title,
                half_title = HalfTitle,
                b1_img = b1_img,
                pic1_img = Pic1Img,
                pic2_img = Pic2Img,
                pic3_img = Pic3Img,
                source = Source,
                description = Description,
                target_url = TargetUrl,
                show_url = ShowUrl,
                desc_text = Desctext
            };
        }


        /// <summary>
        /// Every member is a string, and strings are immutable, so this member-by-member copy can
        /// be changed without affecting the original.
        /// </summary>
        public IdeaContent Copy()
        {
            return new IdeaContent()
            {
                Title = Title,
                HalfTitle = HalfTitle,
                b1_img = b1_img,
                Pic1Img = Pic1Img,
                Pic2Img = Pic2Img,
                Pic3Img = Pic3Img,
                Source = Source,
                Description = Description,
                TargetUrl = TargetUrl,
                ShowUrl = ShowUrl,
                Desctext = Desctext
            };
        }
    }
}
