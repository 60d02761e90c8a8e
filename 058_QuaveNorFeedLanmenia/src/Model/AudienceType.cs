/*
 * Holds one audience entry of a targeting setup, made of a numeric Audience value, a name and a
 * Mode, and Copy makes an independent duplicate of it.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class AudienceType
    {
        public long? Audience { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string AudienceName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public int? Mode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Copies member by member, and because all three are nullable value types or immutable
        /// strings, the result shares nothing mutable with its source.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AudienceType Copy()
        {
            return new AudienceType()
            {
                Audience = this.Audience,
                AudienceName = this.AudienceName,
                Mode = this.Mode,
            };
        }
    }
}
