/*
 * Serializable settings record with no logic. UserId is a non-nullable long, while Qps and
 * CacheTime may be null.
 */
using System;

namespace QuaveNor.Model
{
    [Serializable]
    public class RTASetting
    {
        public long UserId { get; set; }
        public string Url { get; set; }
        public int? Qps { get; set; }
        public int? CacheTime { get; set; }
        public int[] StrategyIds { get; set; }
        public string CustomToken { get; set; }
        public string Token { get; set; }
    }
}
