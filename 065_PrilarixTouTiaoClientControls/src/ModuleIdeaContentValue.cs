/*
 * Grid row model for one creative: its title, word ids, up to three images, a video and DPA
 * settings. The grid reads cell values by column name through GetColumnValue and identifies the
 * row through GetKey. The constructor assigns two fresh ids and empty lists, so callers can add
 * items without a null check.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModuleIdeaContentValue : Prilarix.ExControl.ExGridMemItem
    {
        public ModuleIdeaContentValue()
        {
            // Both ids are generated here and are get-only, so nothing outside the constructor can
            // change them.
            this.Guid = Prilarix.Common.MyGuid.NewGuid();
            this.pguid = Prilarix.Common.MyGuid.NewGuid();
            this.CreativeWordIds = new List<long>();
            this.DpaDictIds = new List<long>();
            this.DpaVideoTaskIds = new List<string>();
            this.AbstractMaterials = new List<QuaveNor.Model.AbstractMaterials>();
        }

        /// <summary>
        /// This is a public field rather than a property, unlike the other members, but Json.NET
        /// still serializes it by default.
        /// </summary>
        public List<QuaveNor.Model.AbstractMaterials> AbstractMaterials;

        public string Guid { get; }
        public string pguid { get; }
        public long? CreativeId { get; set; }
        public string Title { get; set; }
        public List<long> CreativeWordIds { get; set; }
        public EMaterialType1 ImageMode { get; set; }
        public long? ComponentId { get; set; }
        /// <summary>
        /// JsonIgnore leaves this image value out of JSON. After a round trip it is null, while its
        /// Name, Id and Path are kept. The same holds for Image2 and Image3.
        /// </summary>
        [JsonIgnore]
        public string Image1 { get; set; }
        public string Image1Name { get; set; }
        public string Image1Id { get; set; }
        public string Image1Path { get; set; }
        [JsonIgnore]
        public string Image2 { get; set; }
        public string Image2Name { get; set; }
        public string Image2Id { get; set; }
        public string Image2Path { get; set; }
        [JsonIgnore]
        public string Image3 { get; set; }
        public string Image3Name { get; set; }
        public string Image3Id { get; set; }
        public string Image3Path { get; set; }
        public string VideoId { get; set; }
        public string VideoName { get; set; }
        public QuaveNor.MyUriEx VideoUri { get; set; }
        public int? DerivePosterCid { get; set; }
        public int? TemplateId { get; set; }
        public string ThirdPartyId { get; set; }
        public List<long> DpaDictIds { get; set; }
        public int? DpaTemplate { get; set; }
        public EDpaVideoTemplateType? DpaVideoTemplateType { get; set; }
        public List<string> DpaVideoTaskIds { get; set; }
        public EIdeaStatus? status { get; set; }
        public EIdeaOperateStatus? optstatus { get; set; }

        /// <summary>
        /// Blank or null names return null. Listed names return their member, and any other name
        /// returns an empty string, including names that match a property with no case here. For
        /// example, "Title" gives "". The string switch is case-sensitive, so "guid" also gives "".
        /// </summary>
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            switch (aColumnName)
            {
                case "Guid":
                    return this.Guid;
                case "Image1":
                    return this.Image1;
                case "Image1Path":
                    return this.Image1Path;
                case "Image1Name":
                    return this.Image1Name;
                case "Image2":
                    return this.Image2;
                case "Image2Path":
                    return this.Image2Path;
                case "Image2Name":
                    return this.Image2Name;
                case "Image3":
                    return this.Image3;
                case "Image3Path":
                    return this.Image3Path;
                case "Image3Name":
                    return this.Image3Name;
                case "VideoUri":
                    return this.VideoUri;
            }

            return string.Empty;
        }

        /// <summary>
        /// The key is pguid, not Guid, so the row key differs from the value shown in the "Guid"
        /// column.
        /// </summary>
        public override string GetKey()
        {
            return this.pguid;
        }
    }
}
