/*
 * Defines two plain serializable data holders: MUserCache carries one session's identity, role,
 * token and contact fields plus a list of MUserCacheItem entries, and each entry repeats the
 * per-user identity and role fields.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Ellanix.V4;

namespace Prilarix.Editor.BaiduSEM.Client.Common.ClientShell
{
    [Serializable]
    public class MUserCache
    {
        /// <summary>
        /// Users starts as an empty list rather than null, and LDate is stamped with local time.
        /// Both setters are public, so either value can be replaced later.
        /// </summary>
        public MUserCache()
        {
            Users  = new List<MUserCacheItem>();
            LDate  = DateTime.Now;
        }

        public int  VIP 	    { get; set; }
        public long UMid 	    { get; set; }
        public long Agid 	    { get; set; }
        public string AgName 	{ get; set; }
        public int  VStatus 	{ get; set; }
        public bool IsGAdmin    { get; set; }
        public long Uid 	    { get; set; }
        public long Gid 	    { get; set; }
        public string UName 	{ get; set; }
        public int  Role 	    { get; set; }
        public string AToken 	{ get; set; }
        public string Sid 	    { get; set; }
        
        public List<MUserCacheItem> Users { get; set; }
        public DateTime  LDate { get; set; }
        public string    Mobile { get; set; }
        
        public bool IsGuest { get; set; }
    }

    /// <summary>
    /// Holds a subset of MUserCache's fields, with no token, session or contact data.
    /// </summary>
    [Serializable]
    public class MUserCacheItem
    {
        public long Uid 		{ get; set; }
        public long Gid 		{ get; set; }
        public long Agid 		{ get; set; }
        public string UName 	{ get; set; }
        public string AgName 	{ get; set; }
        public int  Role 		{ get; set; }
        public int  VStatus 	{ get; set; }
        public bool IsGAdmin 	{ get; set; }
    }
}
