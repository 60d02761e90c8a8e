/*
 * Holds an account's name, role and creation and expiry tick counts, each behind a get/set
 * property that stores any value, null names included, unchecked.
 */
namespace Accounts
{
    class UserProfile
    {
        private string userName;
        private long createdTicks;
        private long expiresTicks;
        private QuaveNor.User.UserRole userRole;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public long CreatedTicks
        {
            get { return createdTicks; }
            set { createdTicks = value; }
        }

        /// <summary>
        /// Nothing here keeps ExpiresTicks after CreatedTicks; callers must keep them ordered.
        /// </summary>
        public long ExpiresTicks
        {
            get { return expiresTicks; }
            set { expiresTicks = value; }
        }

        public QuaveNor.User.UserRole UserRole
        {
            get { return userRole; }
            set { userRole = value; }
        }
    }
}
