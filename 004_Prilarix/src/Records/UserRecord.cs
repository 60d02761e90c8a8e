/*
 * Holds a user's name, title and an options value, exposed through internal read-write properties
 * that store and return values without checks.
 */
namespace Records
{
    class UserRecord
    {
        private string name;
        private string title;
        private YfisTlkWdKjsb7eJv3.BNXreg2we0wigQXDDB options;

        /// <summary>
        /// Setters accept null or empty strings unchanged.
        /// </summary>
        internal string Name
        {
            get { return name; }
            set { name = value; }
        }

        internal string Title
        {
            get { return title; }
            set { title = value; }
        }

        internal YfisTlkWdKjsb7eJv3.BNXreg2we0wigQXDDB Options
        {
            get { return options; }
            set { options = value; }
        }
    }
}
