/*
 * A mutable holder that pairs a map from long keys to lists of longs with four success flags; each
 * flag is stored and set on its own, and all start false.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class MFastAddInfo
    {
        /// <summary>
        /// The constructor starts this as an empty dictionary, but the setter accepts any value,
        /// including null, so readers cannot assume it is non-null.
        /// </summary>
        private Dictionary<long, List<long>> _selectedIndexes;
        private bool _isAllSucceed;
        private bool _isPlanSucceed;
        private bool _isGroupSucceed;
        private bool _isIdeaSucceed;

        public Dictionary<long, List<long>> SelectedIndexes
        {
            get { return _selectedIndexes; }
            set { _selectedIndexes = value; }
        }

        /// <summary>
        /// This is not computed from the other three flags, so it can disagree with them.
        /// </summary>
        public bool IsAllSucceed
        {
            get { return _isAllSucceed; }
            set { _isAllSucceed = value; }
        }

        public bool IsPlanSucceed
        {
            get { return _isPlanSucceed; }
            set { _isPlanSucceed = value; }
        }

        public bool IsGroupSucceed
        {
            get { return _isGroupSucceed; }
            set { _isGroupSucceed = value; }
        }

        public bool IsIdeaSucceed
        {
            get { return _isIdeaSucceed; }
            set { _isIdeaSucceed = value; }
        }

        /// <summary>
        /// Only the dictionary is created here; the flags keep their default false.
        /// </summary>
        public MFastAddInfo()
        {
            _selectedIndexes = new Dictionary<long, List<long>>();
        }
    }
}
