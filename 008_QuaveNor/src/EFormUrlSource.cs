/*
 * Lists where a form URL belongs: an advanced creative at 0, an external landing page at 1 and a
 * micro app at 2.
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EFormUrlSource
    {
        [AttachBinderData("附加创意")]
        BELONG_ADVANCED_CREATIVE = 0,
        [AttachBinderData("落地页")]
        BELONG_EXTERNAL_URL = 1,
        [AttachBinderData("小程序")]
        BELONG_MICRO_APP = 2,
    }
}
