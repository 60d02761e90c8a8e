/*
 * Grid row describing a group of ideas: its name, type text, count, up to three images with
 * visibility flags, and a numeric type. The name, type text, count, the three image values and
 * their flags live in private fields; their setters store the value and then call the base
 * NotifyPropertyChanged with the property's name. The image name, path and url values and
 * IdeaTypeInt are plain auto properties that make no such call. GetColumnValue exposes a subset of
 * these values by column name, and GetKey uses the group name as the row key.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.ExControl;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.Models
{
    public class ModuleGroupIdea : ExGridMemItem
    {
        /// <summary>
        /// Backing fields for the properties whose setters call NotifyPropertyChanged; writing
        /// these fields directly skips that call.
        /// </summary>
        private string _ideaGruopName;
        private string _ideaSringType;
        private string _image1;
        private bool _image1Visiable;
        private string _image2;
        private bool _image2Visiable;
        private string _image3;
        private bool _image3Visiable;
        private int _ideaCount;

        public string IdeaGruopName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ideaGruopName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value is stored before notifying, so a read of IdeaGruopName made during the
                // notification sees the new name. Every notifying setter below keeps the same
                // order.
                _ideaGruopName = value;
                base.NotifyPropertyChanged("IdeaGruopName");
            }
        }

        public string IdeaSringType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ideaSringType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ideaSringType = value;
                base.NotifyPropertyChanged("IdeaSringType");
            }
        }

        /// <summary>
        /// Image1 and Image1Visiable notify when set, while Image1Name, Image1Path and Image1Url
        /// below do not.
        /// </summary>
        public string Image1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image1 = value;
                base.NotifyPropertyChanged("Image1");
            }
        }

        /// <summary>
        /// Set separately from Image1; nothing here ties the flag to whether Image1 is empty.
        /// </summary>
        public bool Image1Visiable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image1Visiable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image1Visiable = value;
                base.NotifyPropertyChanged("Image1Visiable");
            }
        }
        /// <summary>
        /// No backing field and no notification, and GetColumnValue has no column for it.
        /// </summary>
        public string Image1Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image1Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image1Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Image2 follows the Image1 pattern: it and Image2Visiable notify, and the Path, Url and
        /// Name properties after them do not.
        /// </summary>
        public string Image2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image2 = value;
                base.NotifyPropertyChanged("Image2");
            }
        }

        public bool Image2Visiable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image2Visiable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image2Visiable = value;
                base.NotifyPropertyChanged("Image2Visiable");
            }
        }
        public string Image2Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image2Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image2Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        public string Image3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image3; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image3 = value;
                base.NotifyPropertyChanged("Image3");
            }
        }

        public bool Image3Visiable
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _image3Visiable; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _image3Visiable = value;
                base.NotifyPropertyChanged("Image3Visiable");
            }
        }
        public string Image3Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image3Url
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        public string Image3Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Stored as given with no range check, so a zero or negative count is accepted and still
        /// notifies.
        /// </summary>
        public int IdeaCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ideaCount; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ideaCount = value;
                base.NotifyPropertyChanged("IdeaCount");
            }
        }

        /// <summary>
        /// Unlike IdeaCount, setting it makes no NotifyPropertyChanged call, even though
        /// GetColumnValue returns it under the IdeaTypeInt column.
        /// </summary>
        public int IdeaTypeInt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }

        /// <summary>
        /// Matches the column name by exact, case-sensitive equality against ten names, testing
        /// IdeaGruopName first. A null, empty or whitespace-only name returns null, but any other
        /// unknown name returns string.Empty. Counts and flags come back boxed; for example, an
        /// IdeaCount of 3 is returned as an int and Image1Visiable as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetColumnValue(string aColumnName)
        {
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }
            string text = aColumnName;
            if (!(text == "IdeaGruopName"))
            {
                if (!(text == "IdeaCount"))
                {
                    if (!(text == "IdeaSringType"))
                    {
                        if (!(text == "Image1"))
                        {
                            if (!(text == "Image2"))
                            {
                                if (!(text == "Image3"))
                                {
                                    if (!(text == "Image1Visiable"))
                                    {
                                        if (!(text == "Image2Visiable"))
                                        {
                                            if (!(text == "Image3Visiable"))
                                            {
                                                if (text == "IdeaTypeInt")
                                                {
                                                    return IdeaTypeInt;
                                                }
                                                // Reached for any unmatched name, such as "image1"
                                                // in lower case, and gives an empty string rather
                                                // than null.
                                                return string.Empty;
                                            }
                                            return Image3Visiable;
                                        }
                                        return Image2Visiable;
                                    }
                                    return Image1Visiable;
                                }
                                return Image3;
                            }
                            return Image2;
                        }
                        return Image1;
                    }
                    return IdeaSringType;
                }
                return IdeaCount;
            }
            return IdeaGruopName;
        }

        /// <summary>
        /// A null group name gives a null key, and two items with equal names get equal keys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            return IdeaGruopName;
        }

        /// <summary>
        /// Each item gets its own ModelLevel instance at construction. As a public field, assigning
        /// it calls no NotifyPropertyChanged.
        /// </summary>
        public ModelLevel ideaModelLevel = new ModelLevel();
    }
}
