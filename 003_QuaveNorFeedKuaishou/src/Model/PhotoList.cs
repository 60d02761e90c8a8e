/*
 * Plain property bag for one photo entry, pairing a video's account id, path and name with an
 * image's account id, path and token.
 */
using System;
namespace QuaveNor.Feed.Kuaishou.Model
{
    [Serializable]
    public  class PhotoList
    {
        public long PhotoId { get; set; }
        public string ImageToken { get; set; }
        public int CreativeMaterialType { get; set; }
        public long VideoAccountId { get; set; }
        public string VideoPath { get; set; }
        public string VideoName { get; set; }
        public long ImageAccountId { get; set; }
        public string ImagePath { get; set; }
    }
}
