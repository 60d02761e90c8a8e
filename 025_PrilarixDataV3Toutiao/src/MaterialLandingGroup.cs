/*
 * Column descriptors for a landing-group material table derived from plain Table: group id, title,
 * URL, status, flow type and sites, each exposed through a getter with no setter.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class MaterialLandingGroup : Table
    {
        private readonly Column _groupId;

        public Column GroupId
        {
            get { return _groupId; }
        }

 private readonly Column _groupTitle;

        public Column GroupTitle
        {
            get { return _groupTitle; }
        }

 private readonly Column _groupUrl;

        public Column GroupUrl
        {
            get { return _groupUrl; }
        }

 private readonly Column _groupStatus;

        public Column GroupStatus
        {
            get { return _groupStatus; }
        }

 private readonly Column _groupFlowType;

        public Column GroupFlowType
        {
            get { return _groupFlowType; }
        }

 /// <summary>
 /// Sites is the only column here without the group prefix, yet it belongs to the same table.
 /// </summary>
 private readonly Column _sites;

        public Column Sites
        {
            get { return _sites; }
        }
    }
}
