/*
 * A plain column descriptor with a name, a title and an integer width. Unlike ColumnConfigModel,
 * it raises no change notification, so bound views will not see edits.
 */
using System;

namespace Prilarix.TouTiao.Model
{
    public class MColumnItem
    {
        private String name;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        private String title;

        public String Title
        {
            get { return title; }
            set { title = value; }
        }
        private int width;

        public int Width
        {
            get { return width; }
            set { width = value; }
        }
    }
}
