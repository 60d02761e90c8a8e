/*
 * Holds a multipart boundary string together with a body byte array, filled through the
 * constructor or the properties.
 */
using System;

namespace QuaveNor.Baidu.Feed
{
    public class MUploadFileParam
    {
        public string boundary { get; set; }
        public Byte[] data { get; set; }

        public MUploadFileParam()
        {
        }


        public MUploadFileParam(string boundary, byte[] data)
        {
            this.boundary = boundary;
            this.data = data;
        }


    }
}
