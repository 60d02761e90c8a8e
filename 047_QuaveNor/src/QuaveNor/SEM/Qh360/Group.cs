using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360 groups: the picture-to-group relations of a group image list go to ListImageEvent.
    /// </summary>
    public partial class Group
    {
        /// <summary>
        /// Raised by OnListImage; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PictureGroupRelation> ListImageEvent;
        public static int OnListImage(Auth auth, params PictureGroupRelation[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListImageEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
