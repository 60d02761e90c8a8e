// CreativePro, the procedural creative ModuleCopyProIdea shows and hands back, which no part holds: written from that
// caller with the members it reads and sets, on the material classes of QuaveNor.Model (QuaveNor.Toutiao has none).
using System.Collections.Generic;
using TitleMaterial = global::QuaveNor.Model.TitleMaterial;
using ImageMaterials = global::QuaveNor.Model.ImageMaterials;
using VideoMaterial = global::QuaveNor.Model.VideoMaterial;
using ComponentMaterials = global::QuaveNor.Model.ComponentMaterials;

namespace QuaveNor.Toutiao
{
    public class CreativePro
    {
        public long? CreativeId { get; set; }

        public EMaterialType1 ImageMode { get; set; }

        public List<TitleMaterial> TitleMaterials { get; set; }

        public List<ImageMaterials> ImageMaterials { get; set; }

        public List<VideoMaterial> VideoMaterials { get; set; }

        public ComponentMaterials[] ComponentMaterials { get; set; }

        // Read by 065 IdeaDal from the stored creative.
        public global::QuaveNor.Model.SubTitleMaterial SubTitleMaterial { get; set; }

        public global::QuaveNor.Model.AbstractMaterials[] AbstractMaterials { get; set; }

        // Set by 065 SmartAddPublishInfo for a procedural creative.
        public global::QuaveNor.Model.ProceduralPackage ProceduralPackage { get; set; }

        // Set by 065 ProceduralIdeaCreateControl for a search procedural creative.
        public EDynamicCreativeSwitch[] DynamicCreativeSwitch { get; set; }
    }
}
