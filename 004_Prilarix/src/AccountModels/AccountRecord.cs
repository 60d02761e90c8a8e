/*
 * Holds one account's name, title and login role as plain mutable fields behind internal
 * properties, with no validation, so any value, including null for the strings, is stored and read
 * back unchanged.
 */
namespace AccountModels
{
    internal class AccountRecord
    {
        #region Property

        string name;

        /// <summary>
        /// 名称
        /// </summary>
        internal string Name { get { return name; } set { name = value; } }

        string title;

        /// <summary>
        /// 标题
        /// </summary>
        internal string Title { get { return title; } set { title = value; } }

        Authentication.LoginAction role;

        /// <summary>
        /// 登录操作
        /// </summary>
        internal Authentication.LoginAction Role { get { return role; } set { role = value; } }

        #endregion
    }
}
