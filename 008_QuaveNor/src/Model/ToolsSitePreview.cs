/*
 * Wraps a single URL string in an object.
 */
using System;

namespace QuaveNor.Model
{
    public class ToolsSitePreview
    {
        public String Url{ get; set; }
    }
}
