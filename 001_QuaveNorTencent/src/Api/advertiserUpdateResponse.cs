/*
 * Wraps a response's entries as a List of the list type, which stays null until assigned.
 */
using System.Collections.Generic;

namespace QuaveNor.Tencent.Api
{
    public class advertiserUpdateResponse
    {
        public List<list> list { get; set; }
    }
}
