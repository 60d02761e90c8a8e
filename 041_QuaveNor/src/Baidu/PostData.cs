/*
 * Pairs a request body with a header built from the caller's AuthHeader and turns both into one
 * JSON text for posting. Either constructor builds the header at once, so the encrypted token is
 * fixed when the object is made; Data serializes the whole object through
 * MyJson.SerializeObjectIgnoreNull.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    [Serializable]
    class PostData<T> where T : class, new() {
        private PostHeader _header;
        private T _body;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PostData(AuthHeader header) {
            // Making the PostHeader calls TokenEncryptor.CreateToken, which reads NetworkTime and
            // may make an HTTP request to the time server.
            this.header = new PostHeader(header);
            body = new T();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PostData(AuthHeader header, T data) {
            this.header = new PostHeader(header);
            body = data;
        }

        public PostHeader header {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _header; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { _header = value; }
        }

        public T body {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _body; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _body = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Data() {
            // The object itself is serialized, so the JSON holds the members header and body under
            // these lowercase property names.
            return Prilarix.Common.MyJson.SerializeObjectIgnoreNull(this);
        }
    }
}
