/*
 * Builds a rich-text preview of ad content inside a WPF TextBlock by appending Run, Hyperlink and
 * Image inlines to it. Each Preview* method clears the target, substitutes a sample model filled
 * from Config.PreviewConfig when the model or control is null, and then calls the Display* helpers
 * in a fixed order, adding "\r\n" breaks between sections. DisplayTitle and DisplayDes split text
 * so that brace-enclosed segments are shown in red and the rest in blue or black, and both pass
 * each piece to Display. The hyperlinks share hyperl_Click to open their target. Most methods log
 * exceptions through ExcptLogger; DisplayExtension, DisplayMobile and PreviewSublink let them
 * propagate.
 */
namespace Prilarix.Editor.BaiduSEM.Client
{
    using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// The class has no fields, so all state lives in the TextBlock passed to each call, and
    /// successive calls on one control accumulate inlines until Clear is called.
    /// </summary>
    public static class PreviewHelper
    {
        /// <summary>
        /// Removes every inline and sets Width back to NaN (automatic sizing), which undoes the
        /// fixed 265 width that PreviewIdea sets for the Right layout. A null control is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clear(TextBlock ViewControl)
        {
            try
            {
                if (ViewControl != null)
                {
                    // Dispatcher.Invoke runs the delegate synchronously on the control's thread,
                    // so the clearing has finished before the caller appends anything new.
                    ViewControl.Dispatcher.Invoke(delegate {
                        ViewControl.Inlines.Clear();
                        ViewControl.Width = double.NaN;
                    });
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        /// <summary>
        /// Appends one Run of showStr, colored with the given brush or black when the brush is
        /// null; the Run is created on the control's dispatcher thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Display(string showStr, Brush color, TextBlock TextBlockShowView)
        {
            try
            {
                if (TextBlockShowView != null)
                {
                    TextBlockShowView.Dispatcher.Invoke(delegate {
                        // Each 「 becomes a line break, so "A「B" renders A on one line and B on the
                        // next. showStr is captured by the delegate, so this reassignment changes
                        // only the captured copy.
                        if (showStr.Contains("「"))
                        {
                            showStr = showStr.Replace("「", "\r\n");
                        }
                        Run inline = new Run(showStr);
                        if (color != null)
                        {
                            inline.Foreground = color;
                        }
                        else
                        {
                            inline.Foreground = new SolidColorBrush(Colors.Black);
                        }
                        TextBlockShowView.Inlines.Add(inline);
                    });
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        /// <summary>
        /// Walks str once, collecting plain text in strB and a brace group in str2. When a group
        /// closes, the pending plain text is shown in black and the brace contents in red. Traced
        /// on "ab{cd}e": "ab" black, "cd" red, "e" black. A null str throws at str.Length and is
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayDes(string str, TextBlock TextBlockShowView)
        {
            try
            {
                string strB = "";
                string str2 = "";
                string strTmp = "";
                for (int i = 0; i < str.Length; i++)
                {
                    char ch = str[i];
                    if (ch.Equals('{'))
                    {
                        str2 = str2 + ch;
                        // The inner loop consumes characters up to and including the next '}', so
                        // nested braces are not matched: "{a{b}c}" shows "a{b" in red and then
                        // "c}" in black.
                        for (int j = i + 1; j < str.Length; j++)
                        {
                            char ch2 = str[j];
                            str2 = str2 + ch2;
                            if (ch2.Equals('}'))
                            {
                                // Strips the opening brace and the closing brace. An empty group
                                // "{}" gives an empty strTmp, so nothing is shown and the braces
                                // vanish.
                                strTmp = str2.Remove(0, 1);
                                strTmp = strTmp.Remove(strTmp.Length - 1, 1);
                                if (!string.IsNullOrEmpty(strB))
                                {
                                    Display(strB, null, TextBlockShowView);
                                }
                                if (!string.IsNullOrEmpty(strTmp))
                                {
                                    Display(strTmp, Brushes.Red, TextBlockShowView);
                                }
                                strB = "";
                                strTmp = "";
                                str2 = "";
                                // Moves the outer index to the '}' so that the outer i++ resumes
                                // on the character after the group.
                                i = j;
                                break;
                            }
                            // Keeps i on the last consumed character, so an unclosed '{' also ends
                            // the outer loop once the inner loop reaches the end of the string.
                            i = j;
                        }
                    }
                    else
                    {
                        strB = strB + ch;
                    }
                }
                // Flushes any plain text after the last closed group, or the whole string when it
                // has no braces.
                if (!string.IsNullOrEmpty(strB))
                {
                    Display(strB, null, TextBlockShowView);
                }
                // Only an unclosed group is left in str2 here, and it is shown in black with its
                // '{' kept; for "x{yz", "x" and then "{yz" are shown.
                if (!string.IsNullOrEmpty(str2))
                {
                    Display(str2, null, TextBlockShowView);
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayExtension(string Description, SolidColorBrush color, string VisitUrl, TextBlock ViewControl)
        {
            if (string.IsNullOrEmpty(VisitUrl))
            {
                VisitUrl = Config.PreviewConfig.Idea_VisitUrl;
            }
            else if (!VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith(@"https://"))
            {
                VisitUrl = @"http://" + VisitUrl;
            }
            // A URL that is still not well formed after the prefix step is replaced by the
            // configured default before new Uri is reached.
            if (!Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute))
            {
                VisitUrl = Config.PreviewConfig.Idea_VisitUrl;
            }
            ViewControl.Dispatcher.Invoke(delegate {
                // This 「 is added as a Run directly rather than through Display, so it stays
                // visible instead of becoming a line break; only this opening run takes the color
                // argument.
                Run inline = new Run("\r\n「");
                inline.Foreground = color;
                ViewControl.Inlines.Add(inline);
                Hyperlink item = new Hyperlink(new Run(Description)
                {
                    Foreground = Brushes.Blue
                });
                item.Foreground = Brushes.Blue;
                item.NavigateUri = new Uri(VisitUrl);
                // Every link shares the static hyperl_Click handler, which opens NavigateUri when
                // the link is clicked.
                item.Click += new RoutedEventHandler(PreviewHelper.hyperl_Click);
                ViewControl.Inlines.Add(item);
                Run run2 = new Run(" 」");
                ViewControl.Inlines.Add(run2);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayMobile(string ShowUrl, string VisitUrl, TextBlock ViewControl)
        {
            if (!string.IsNullOrEmpty(VisitUrl) && !VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith(@"https://"))
            {
                VisitUrl = @"http://" + VisitUrl;
            }
            ViewControl.Dispatcher.Invoke(delegate {
                Hyperlink inline = new Hyperlink(new Run(ShowUrl)
                {
                    Foreground = Brushes.Green
                });
                // Clearing TextDecorations removes the default underline, so this link looks like
                // plain green text.
                inline.TextDecorations = null;
                inline.Foreground = Brushes.Green;
                // The link is made clickable only when VisitUrl is non-empty and well formed;
                // otherwise it shows ShowUrl without navigation or a click handler.
                if (!(string.IsNullOrEmpty(VisitUrl) || !Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute)))
                {
                    inline.NavigateUri = new Uri(VisitUrl);
                    inline.Click += new RoutedEventHandler(PreviewHelper.hyperl_Click);
                }
                ViewControl.Inlines.Add(inline);
            });
        }

        /// <summary>
        /// Uses the same brace parsing as DisplayDes, but plain text and any unclosed group are
        /// shown in blue rather than black, with brace contents still in red. For "{Key} offer",
        /// "Key" is shown in red and " offer" in blue. A null control skips all work, and a null
        /// str is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayTitle(string str, TextBlock TextBlockShowView)
        {
            try
            {
                if (TextBlockShowView != null)
                {
                    string strB = "";
                    string str2 = "";
                    string strTmp = "";
                    for (int i = 0; i < str.Length; i++)
                    {
                        char ch = str[i];
                        if (ch.Equals('{'))
                        {
                            str2 = str2 + ch;
                            for (int j = i + 1; j < str.Length; j++)
                            {
                                char ch2 = str[j];
                                str2 = str2 + ch2;
                                if (ch2.Equals('}'))
                                {
                                    strTmp = str2.Remove(0, 1);
                                    strTmp = strTmp.Remove(strTmp.Length - 1, 1);
                                    // Text gathered before a group is shown before the group's own
                                    // contents, so the original order of the pieces is kept.
                                    if (!string.IsNullOrEmpty(strB))
                                    {
                                        Display(strB, Brushes.Blue, TextBlockShowView);
                                    }
                                    if (!string.IsNullOrEmpty(strTmp))
                                    {
                                        Display(strTmp, Brushes.Red, TextBlockShowView);
                                    }
                                    strB = "";
                                    strTmp = "";
                                    str2 = "";
                                    i = j;
                                    break;
                                }
                                i = j;
                            }
                        }
                        else
                        {
                            strB = strB + ch;
                        }
                    }
                    if (!string.IsNullOrEmpty(strB))
                    {
                        Display(strB, Brushes.Blue, TextBlockShowView);
                    }
                    if (!string.IsNullOrEmpty(str2))
                    {
                        Display(str2, Brushes.Blue, TextBlockShowView);
                    }
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisPplayImage(string urlpath, TextBlock TextBlockShowView)
        {
            try
            {
                // Adds a 50x30 image of urlpath to the view, or the sogou.gif resource when
                // urlpath is not an absolute URI.
                Uri source;
                if (!Uri.TryCreate(urlpath, UriKind.Absolute, out source))
                {
                    source = new Uri("pack://application:,,,/Images/sogou.gif", UriKind.Absolute);
                }
                // This is the only helper that touches Inlines without the dispatcher, so it must
                // run on the control's thread. InlineCollection.Add wraps the Image in an
                // InlineUIContainer. A null control throws here, and the exception is logged.
                TextBlockShowView.Inlines.Add(new Image { Height = 30.0, Width = 50.0, Source = new BitmapImage(source) });
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DisplayUrl(string ShowUrl, string VisitUrl, TextBlock ViewControl)
        {
            try
            {
                if (!string.IsNullOrEmpty(VisitUrl) && !VisitUrl.StartsWith("http://") && !VisitUrl.StartsWith(@"https://"))
                {
                    VisitUrl = @"http://" + VisitUrl;
                }
                if (ViewControl != null)
                {
                    ViewControl.Dispatcher.Invoke(delegate {
                        Hyperlink inline = new Hyperlink(new Run(ShowUrl)
                        {
                            Foreground = Brushes.Green
                        });
                        inline.Foreground = Brushes.Green;
                        // The double negative means the link gets a target only when VisitUrl is
                        // non-empty and well formed.
                        if (!(string.IsNullOrEmpty(VisitUrl) || !Uri.IsWellFormedUriString(VisitUrl, UriKind.RelativeOrAbsolute)))
                        {
                            inline.NavigateUri = new Uri(VisitUrl);
                            inline.Click += new RoutedEventHandler(PreviewHelper.hyperl_Click);
                        }
                        ViewControl.Inlines.Add(inline);
                    });
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        /// <summary>
        /// Passes the clicked link's absolute URI to Process.Start. A sender that is not a
        /// Hyperlink, or a Hyperlink with no NavigateUri, throws inside the try, and the exception
        /// is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void hyperl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(((Hyperlink) sender).NavigateUri.AbsoluteUri);
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        /// <summary>
        /// Renders a full text idea: the title first, then sections chosen by Post. Normal shows
        /// Desc1 on a new line, Desc2 straight after it, and ShowUrl on a new line. LeftLink shows
        /// Desc1 on a new line with the URL straight after it. Right fixes the width and puts Desc1
        /// and the URL each on a new line. Desc2 appears only in Normal, and any other Post value
        /// shows only the title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreviewIdea(IdeaPreviewModel PreviewModel, TextBlock ViewControl)
        {
            try
            {
                // When either argument is null, a sample idea built from the configured defaults
                // replaces the model. A null control still reaches the ViewControl.Dispatcher
                // calls below, and their exception is logged.
                if ((PreviewModel == null) || (ViewControl == null))
                {
                    PreviewModel = new IdeaPreviewModel();
                    PreviewModel.Title = Config.PreviewConfig.Idea_Title;
                    PreviewModel.Desc1 = Config.PreviewConfig.Idea_Desc1;
                    PreviewModel.Desc2 = Config.PreviewConfig.Idea_Desc2;
                    PreviewModel.VisitUrl = Config.PreviewConfig.Idea_VisitUrl;
                    PreviewModel.ShowUrl = Config.PreviewConfig.Idea_ShowUrl;
                    PreviewModel.imageUrl = Config.PreviewConfig.ImageUrl;
                }
                // Clearing first makes each preview replace the previous one instead of being
                // added to it.
                Clear(ViewControl);
                if (!string.IsNullOrEmpty(PreviewModel.Title))
                {
                    DisplayTitle(PreviewModel.Title, ViewControl);
                }
                if (PreviewModel.Post == IdeaPreviewPost.Normal)
                {
                    if (!string.IsNullOrEmpty(PreviewModel.Desc1))
                    {
                        ViewControl.Dispatcher.Invoke(delegate {
                            // Line breaks go through the dispatcher like the other helpers, so
                            // inlines keep the order in which they are requested.
                            ViewControl.Inlines.Add("\r\n");
                        });
                        DisplayDes(PreviewModel.Desc1, ViewControl);
                    }
                    if (!string.IsNullOrEmpty(PreviewModel.Desc2))
                    {
                        // No break is added before Desc2, so it continues on the same line as
                        // Desc1.
                        DisplayDes(PreviewModel.Desc2, ViewControl);
                    }
                    if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
                    {
                        ViewControl.Dispatcher.Invoke(delegate {
                            ViewControl.Inlines.Add("\r\n");
                        });
                        DisplayUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
                    }
                }
                if (PreviewModel.Post == IdeaPreviewPost.LeftLink)
                {
                    if (!string.IsNullOrEmpty(PreviewModel.Desc1))
                    {
                        ViewControl.Dispatcher.Invoke(delegate {
                            ViewControl.Inlines.Add("\r\n");
                        });
                        DisplayDes(PreviewModel.Desc1, ViewControl);
                    }
                    if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
                    {
                        DisplayUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
                    }
                }
                // A width of 265 makes the text wrap within that width. The next Clear restores
                // automatic width.
                if (PreviewModel.Post == IdeaPreviewPost.Right)
                {
                    ViewControl.Dispatcher.Invoke(delegate {
                        ViewControl.Width = 265.0;
                    });
                    if (!string.IsNullOrEmpty(PreviewModel.Desc1))
                    {
                        ViewControl.Dispatcher.Invoke(delegate {
                            ViewControl.Inlines.Add("\r\n");
                        });
                        DisplayDes(PreviewModel.Desc1, ViewControl);
                    }
                    if (!string.IsNullOrEmpty(PreviewModel.ShowUrl))
                    {
                        ViewControl.Dispatcher.Invoke(delegate {
                            ViewControl.Inlines.Add("\r\n");
                        });
                        DisplayUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
                    }
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error(exception);
            }
        }

        /// <summary>
        /// Shows only the descriptions, and only for the Normal layout, with Desc2 running on
        /// straight after Desc1 and no title or URL. Any other Post value leaves the control empty
        /// after Clear. Failures are logged with a fixed message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreviewIdeaDesc(PicIdeaPreviewModel PreviewModel, TextBlock ViewControl)
        {
            try
            {
                if ((PreviewModel == null) || (ViewControl == null))
                {
                    PreviewModel = new PicIdeaPreviewModel();
                    PreviewModel.Title = Config.PreviewConfig.Idea_Title;
                    PreviewModel.Desc1 = Config.PreviewConfig.Idea_Desc1;
                    PreviewModel.Desc2 = Config.PreviewConfig.Idea_Desc2;
                    PreviewModel.VisitUrl = Config.PreviewConfig.Idea_VisitUrl;
                    PreviewModel.ShowUrl = Config.PreviewConfig.Idea_ShowUrl;
                    PreviewModel.MobileVisitUrl = Config.PreviewConfig.Idea_MobileVisitUrl;
                    PreviewModel.MobileShowUrl = Config.PreviewConfig.Idea_MobileShowUrl;
                }
                Clear(ViewControl);
                if (PreviewModel.Post == IdeaPreviewPost.Normal)
                {
                    if (!string.IsNullOrEmpty(PreviewModel.Desc1))
                    {
                        DisplayDes(PreviewModel.Desc1, ViewControl);
                    }
                    if (!string.IsNullOrEmpty(PreviewModel.Desc2))
                    {
                        DisplayDes(PreviewModel.Desc2, ViewControl);
                    }
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error("创意描述预览失败", exception);
            }
        }

        /// <summary>
        /// Renders a sublink preview. The title, first description and URLs always come from
        /// Config.PreviewConfig, and only the five Des/DesURL pairs come from the model, which
        /// falls back to configured sublinks that share Sublink_DescUrl. The order is title, URL
        /// directly after the title, Desc1 on a new line, a break, and then each non-empty sublink
        /// on its own line. There is no try/catch, so exceptions reach the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreviewSublink(SublinkPreviewModel PreviewModel, TextBlock ViewControl)
        {
            if ((PreviewModel == null) || (ViewControl == null))
            {
                PreviewModel = new SublinkPreviewModel();
                PreviewModel.Des1 = Config.PreviewConfig.Sublink_Desc1;
                PreviewModel.Des1URL = Config.PreviewConfig.Sublink_DescUrl;
                PreviewModel.Des2 = Config.PreviewConfig.Sublink_Desc2;
                PreviewModel.Des2URL = Config.PreviewConfig.Sublink_DescUrl;
                PreviewModel.Des3 = Config.PreviewConfig.Sublink_Desc3;
                PreviewModel.Des3URL = Config.PreviewConfig.Sublink_DescUrl;
                PreviewModel.Des4 = Config.PreviewConfig.Sublink_Desc4;
                PreviewModel.Des4URL = Config.PreviewConfig.Sublink_DescUrl;
                PreviewModel.Des5 = Config.PreviewConfig.Sublink_Desc5;
                PreviewModel.Des5URL = Config.PreviewConfig.Sublink_DescUrl;
            }
            string title = Config.PreviewConfig.Idea_Title;
            string str2 = Config.PreviewConfig.Idea_Desc1;
            string visitUrl = Config.PreviewConfig.Idea_VisitUrl;
            string showUrl = Config.PreviewConfig.Idea_ShowUrl;
            Clear(ViewControl);
            if (!string.IsNullOrEmpty(title))
            {
                DisplayTitle(title, ViewControl);
            }
            if (!string.IsNullOrEmpty(showUrl))
            {
                DisplayUrl(showUrl, visitUrl, ViewControl);
            }
            if (!string.IsNullOrEmpty(str2))
            {
                ViewControl.Dispatcher.Invoke(delegate {
                    ViewControl.Inlines.Add("\r\n");
                });
                DisplayDes(str2, ViewControl);
            }
            // This unconditional break keeps the first sublink off the description line, because
            // DisplayExtension also starts every entry with "\r\n".
            ViewControl.Dispatcher.Invoke(delegate {
                ViewControl.Inlines.Add("\r\n");
            });
            if (!string.IsNullOrEmpty(PreviewModel.Des1))
            {
                // "#ff0000" is parsed into a new red brush for each entry, and this brush colors
                // only the opening 「 run; the link text stays blue and the closing 」 uses the
                // default color.
                DisplayExtension(PreviewModel.Des1, new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ff0000")), PreviewModel.Des1URL, ViewControl);
            }
            if (!string.IsNullOrEmpty(PreviewModel.Des2))
            {
                DisplayExtension(PreviewModel.Des2, new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ff0000")), PreviewModel.Des2URL, ViewControl);
            }
            if (!string.IsNullOrEmpty(PreviewModel.Des3))
            {
                DisplayExtension(PreviewModel.Des3, new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ff0000")), PreviewModel.Des3URL, ViewControl);
            }
            if (!string.IsNullOrEmpty(PreviewModel.Des4))
            {
                DisplayExtension(PreviewModel.Des4, new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ff0000")), PreviewModel.Des4URL, ViewControl);
            }
            if (!string.IsNullOrEmpty(PreviewModel.Des5))
            {
                DisplayExtension(PreviewModel.Des5, new SolidColorBrush((Color) ColorConverter.ConvertFromString("#ff0000")), PreviewModel.Des5URL, ViewControl);
            }
        }

        /// <summary>
        /// Previews only a title, using the configured Idea_Title when aTitle is null or empty. The
        /// control is cleared even when both are empty, and in that case nothing is added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreviewTitle(string aTitle, TextBlock ViewControl)
        {
            try
            {
                if (string.IsNullOrEmpty(aTitle))
                {
                    aTitle = Config.PreviewConfig.Idea_Title;
                }
                Clear(ViewControl);
                if (!string.IsNullOrEmpty(aTitle))
                {
                    DisplayTitle(aTitle, ViewControl);
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error("飞侠预览标题失败", exception);
            }
        }

        /// <summary>
        /// Shows only the display URL link, and only when Post is Normal and ShowUrl is non-empty;
        /// in every other case the control is left cleared. The mobile URL fields set in the
        /// fallback are not read here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PreviewUrl(PicIdeaPreviewModel PreviewModel, TextBlock ViewControl)
        {
            try
            {
                if ((PreviewModel == null) || (ViewControl == null))
                {
                    PreviewModel = new PicIdeaPreviewModel();
                    PreviewModel.Title = Config.PreviewConfig.Idea_Title;
                    PreviewModel.Desc1 = Config.PreviewConfig.Idea_Desc1;
                    PreviewModel.Desc2 = Config.PreviewConfig.Idea_Desc2;
                    PreviewModel.VisitUrl = Config.PreviewConfig.Idea_VisitUrl;
                    PreviewModel.ShowUrl = Config.PreviewConfig.Idea_ShowUrl;
                    PreviewModel.MobileVisitUrl = Config.PreviewConfig.Idea_MobileVisitUrl;
                    PreviewModel.MobileShowUrl = Config.PreviewConfig.Idea_MobileShowUrl;
                }
                Clear(ViewControl);
                if ((PreviewModel.Post == IdeaPreviewPost.Normal) && !string.IsNullOrEmpty(PreviewModel.ShowUrl))
                {
                    DisplayUrl(PreviewModel.ShowUrl, PreviewModel.VisitUrl, ViewControl);
                }
            }
            catch (Exception exception)
            {
                ExcptLogger.Error("创意链接预览失败", exception);
            }
        }
    }
}
