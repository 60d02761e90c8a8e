/*
 * Filter for recommendations: optional maximum number, excluded and seed strings, and optional
 * type.
 */
using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class RecommendFilter
    {
        public long? MaxNum { get; set; }
        public string[] Excludes { get; set; }
        public string[] Seeds { get; set; }
        public ERecType? Type { get; set; }
    }
}
