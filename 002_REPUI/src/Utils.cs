using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.Globalization;
using DevComponents.DotNetBar;

using Infra;
using UILib; // UI
using AWINLib; // AWIN_RectType, AWIN_MultiMon
using CFGLib; // CFG
using WLLib; // WL_IProfile
using UPLib;
using REPINFRA;

namespace REPUI
{
    /// <summary>
    /// AE pop-up utilities. Responsible for reach the ui domain
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// The "text" group allows up to ten non-digit characters after "font-size", such as ": "
        /// or '="'. The "size" group takes an integer or a decimal number.
        /// </summary>
        private static Regex fontSizeRE = new Regex(
    "(?<text>font-size[^\\d]{0,10})" + "(?<size>\\d+(\\.\\d+)?)",
    RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnoreCase);

        //
        // A regex that finds the body background tag. 
        // We break it into three parts. 
        // 1. The body tag. Should always exist. 
        // 2. The bgcolor attribute of the body. This may exist or not. If it exists it can have =3D appended to it before the actual color code.
        // 3. The remainder of the body attributes. May not exist.
        // 
        private static Regex bgcolorRE = new Regex(
    "(?<text><body[.]{0,100}?)" + 
        "(?<bgtext> bgcolor=(3D)?([^ >])*)?" +
        "(?<rest>[^>]*)");

        static UI_IUI m_sUi = new UILib.UI_UIClass();
        static readonly string OPEN_HTTP = "<html";
        static readonly char CLOSE_HTTP = '>';
        private static AWIN_IMultiMon m_sWindow = new AWIN_MultiMonClass();

        /// <summary>
        /// Works on the raw, possibly quoted-printable text. Fields i and data_size hold the scan
        /// position shared between find_and_replace and search.
        /// </summary>
        private class find_replace_mhtml_helper
        {
            private enum find_state
            {
                find_delimiter = 0,
                find_text = 1,
                exit_loop = 2,
            }

            int i = 0, data_size = 0;
            string data;

            public find_replace_mhtml_helper()
            { }

            /// <summary>
            /// Matches tag against data starting at i and always moves i forward, even on a
            /// mismatch, so the caller's loop keeps making progress. Quoted-printable soft line
            /// breaks ("=\n", "=\r\n", "=\r") are skipped without using up a tag character, so a
            /// tag split across encoded lines still matches. A '=' in the data is accepted in place
            /// of any tag character.
            /// </summary>
            bool search(string tag)
            {
                bool is_match = true;
                int tag_size = tag.Length;
                // A match fails when the data runs out before the whole tag has been compared.
                for (int j = 0; j < tag_size && is_match != false; )
                {
                    if (i == data_size)
                    {
                        is_match = false;
                    }
                    else if (data[i] == '=' && i + 1 < data_size && data[i + 1] == '\n') //need to skip the "newline" char combinations embedded in the data
                    {
                        i += 2;
                        continue;
                    }
                    else if (data[i] == '=' && i + 2 < data_size && data[i + 1] == '\r')
                    {
                        if (data[i + 2] == '\n') i += 3; 
                        else i += 2;
                        continue;
                    }
                    else if (data[i] != '=' && data[i] != tag[j])
                    {
                        is_match = false;
                    }
                    ++j;
                    ++i; // i always indicates the next char to check in the data
                }

                return is_match;
            }

            /// <summary>
            /// Runs in two states. It first looks for delimiting_tag, then looks for find_text
            /// until closing_char is met. Only the first occurrence is changed. If either part is
            /// missing, the data comes back unchanged.
            /// </summary>
            public string find_and_replace(string data, string delimiting_tag, string find_text, char replace_last_char, char closing_char)
            {
                this.data = data;
                data_size = data.Length;
                find_state state = find_state.find_delimiter;
                for (i = 0; i < data_size && state != find_state.exit_loop; /*noop*/)
                {
                    switch (state)
                    {
                        case find_state.find_delimiter:
                            if (search(delimiting_tag)) state = find_state.find_text;
                            break;
                        case find_state.find_text:
                            if(search(find_text))
                            {
                                state = find_state.exit_loop;

                                //
                                // Chop out the end of the string 
                                //
                                StringBuilder new_data = new StringBuilder();
                                // search leaves i one past the last matched character, so i - 1 is
                                // the final character of find_text; only that one character is
                                // swapped for replace_last_char and the rest of the data is kept
                                // as is. For example, if the match ends at index 41, i is 42 and
                                // only index 41 changes.
                                new_data.Append(this.data.Substring(0, i - 1));
                                new_data.Append(replace_last_char);
                                new_data.Append(this.data.Substring(i, this.data.Length - i));
                                this.data = new_data.ToString();                                    
                            }
                            else if (i < data_size && data[i] == closing_char)
                            {
                                state = find_state.exit_loop;
                            }
                            break;
                    }
                }

                return this.data;
            }
        }
        
        /// <summary>
        /// Get the configuration used for the control.
        /// </summary>
        public static Browser.LayoutConfiguration GetLayoutConfiguration(Control sender, Form senderForm)
        {
            Log.Debug(PackageID.REPUI, "GetLayoutConfiguration enter");

            Browser.LayoutConfiguration layoutConfiguration;
            layoutConfiguration.BrowserFontFactor = 1.0;
            layoutConfiguration.FontSize = 12;
            layoutConfiguration.MaxSize = 200;
            layoutConfiguration.MinLines = 2;
            layoutConfiguration.TabAlignment = eTabStripAlignment.Right;

            // Without a form there is no monitor to measure, so the defaults set above are
            // returned.
            if (senderForm == null)
            {
                Log.Warning(PackageID.REPUI, @"GetLayoutConfiguration senderForm is null, returning default values.");
                return layoutConfiguration;
            }

            Rectangle REC_forWindow = sender.RectangleToScreen(sender.ClientRectangle);

            int monitor = 0;
            // The horizontal position used to pick the monitor is the client area's left edge plus
            // half the difference between the form's outer width and its client width.
            m_sUi.MonitorFromLongitude(ref monitor, REC_forWindow.Left + ((senderForm.Width-senderForm.ClientSize.Width)/2));

            MONITOR_RESOLUTION monitorResolution = m_sUi.get_MonitorResolution(monitor);

            // get the layout configuration from reports
            layoutConfiguration = Browser.Instance.GetLayoutConfiguration(monitorResolution);
            Log.Debug(PackageID.REPUI, string.Format(@"GetLayoutConfiguration using following configuration: font-size = {0}, font-factor = {1}, max-size = {2}, min-lines = {3}, tab-alignment = {4}",
                layoutConfiguration.FontSize, layoutConfiguration.BrowserFontFactor, layoutConfiguration.MaxSize, layoutConfiguration.MinLines, layoutConfiguration.TabAlignment.ToString()));

            return layoutConfiguration;
        }

        public static string AddBackgroundColor(string data, Color backgroundColor, Color penColor)
        {
            // A "=3D" anywhere in the data marks it as quoted-printable, so the inserted
            // attributes must be encoded the same way.
            bool isQuotedPrintable = data.IndexOf("=3D", 0, StringComparison.CurrentCultureIgnoreCase) != -1;

            StringBuilder newData = new StringBuilder(data.Length + 100);
            string bodyStart = EncodeBodyTagAttributes(" bgcolor=#{0:x6} text=#{1:x6}", backgroundColor, penColor, isQuotedPrintable);
            Match backgroundMatch = bgcolorRE.Match(data);
            if (backgroundMatch != Match.Empty)
            {
                newData.Append(data.Substring(0, backgroundMatch.Index));
                newData.Append(backgroundMatch.Groups["text"].Value);
                newData.Append(bodyStart);
                newData.Append(backgroundMatch.Groups["rest"].Value);
                // The tail starts after the text, bgtext and rest groups, so any existing bgcolor
                // attribute is dropped and replaced by bodyStart instead of being duplicated.
                newData.Append(data.Substring(backgroundMatch.Index + backgroundMatch.Groups["text"].Value.Length + 
                    backgroundMatch.Groups["rest"].Value.Length + backgroundMatch.Groups["bgtext"].Value.Length));
                return newData.ToString();
            }

            // first try search for the header of the HTML process, if we have one, add the body tag right
            // after the header
            int headerEnd = data.IndexOf("</head");
            if (headerEnd == -1)
            {
                // no header found try to look for an HTML tag instead.

                headerEnd = data.IndexOf("<html");
                if (headerEnd == -1)
                {
                    // Not fully valid html, but the 'bodyStart' we're using will end the BODY tag so we need to
                    // put it in ourselves.
                    Log.Debug(PackageID.REPUI, @"AddBackgroundColor failed to find <html, html is not well formatted. Adding <body> around text.");
                    // bodyStart alone only carries attributes, so without any <html or </head
                    // anchor a complete body element has to be built around the data.
                    newData.Append(EncodeBodyTagAttributes(@"<body bgcolor=#{0:x6} text=#{1:x6}>", backgroundColor, penColor, isQuotedPrintable));
                    newData.Append(data);
                    newData.Append(@"</body>");
                    return newData.ToString();
                }
            }

            // now we need to find the ending of whatever we got, aka to find >.
            // either end of <html ...> or <head ...>
            headerEnd = data.IndexOf('>', headerEnd);
            if (headerEnd == -1)
            {
                Log.Error(PackageID.REPUI, @"AddBackgroundColor failed to find >, html is not well formatted.");
                // Returns an empty string here but null below. CreateBrowserFile keeps the
                // uncoloured text only on null, so an empty result replaces the report text.
                return String.Empty;
            }
            // Moves the insertion point to just after '>', so the body attributes land after the
            // opening tag and not inside it.
            ++headerEnd; // + 1 to get inside the data for concating

            // first part is from the end to the pos
            newData.Append(data.Substring(0, headerEnd));
            // second part is the insertion of the body
            newData.Append(@"<body");
            newData.Append(bodyStart);
            newData.Append('>');
            // append the end of the text.
            int htmlEnd = data.IndexOf("</html>", headerEnd);
            if (htmlEnd == -1)
            {
                Log.Error(PackageID.REPUI, @"AddBackgroundColor failed to find >, html is not well formatted.");
                // With no closing </html> there is nowhere to close the inserted body, so null is
                // returned and the caller keeps its original text.
                return null;
            }
            newData.Append(data.Substring(headerEnd, htmlEnd - headerEnd));
            newData.Append(@"</body>");
            newData.Append(data.Substring(htmlEnd, data.Length - htmlEnd));

            return newData.ToString();
        }

        /// <summary>
        /// Creates a new file to be used as the browser data by copying the data from 'fileData' and then patching the file with updated html.
        /// 
        /// Patches with:
        ///   * background and foreground styles to the HTML tag
        ///   * Optionally breaks the schema reference inside the html tag.
        ///   * Re-sizes the font size to the font factor when zooming is not supported.
        /// </summary>
        /// <param name="fileData">data of report in rep</param>
        /// <param name="backgroundColor"></param>
        /// <param name="penColor"></param>
        /// <param name="layoutConfiguration"></param>
        /// <param name="bZoomSupported"></param>
        public static string CreateBrowserFile(RawData fileData, Color backgroundColor, Color penColor, Browser.LayoutConfiguration layoutConfiguration, bool bZoomSupported, bool bPreventCopyXmlStructure)
        {
            TempFileDirectory tempDir = Infra.TempFileManager.Instance.GetTempDir("report_browser");
            if(null == tempDir)
            {
                // Without a temp directory no browser file can be written, so this throws instead
                // of returning a path.
                throw new UIException("Failed to locate temp file directory");
            }

            string text = fileData.ToString();

            // if we don't support zooming, enlarge text based on font size of target monitor
            if (!bZoomSupported && Math.Abs(1.0 - layoutConfiguration.BrowserFontFactor) > 0.05)
            {
                string[] reportsToSprtFontSIze = new string[] {"HTM", "HTML", "MHT", "MHTML"};
                foreach (string repx in reportsToSprtFontSIze)
                {
                    // The file type is compared without regard to case, so "htm" and "HTM" are
                    // both scaled.
                    if (0 == string.Compare(repx, fileData.FileType, true))
                    {
                        StringBuilder builder = new StringBuilder();
                        Match match = fontSizeRE.Match(text);
                        int lastMatchIndex = 0;
                        // Each font-size value is multiplied by the factor, while the prefix text
                        // and everything between matches is copied unchanged. For example,
                        // "font-size: 10pt" with factor 1.5 becomes "font-size: 15pt".
                        while (Match.Empty != match)
                        {
                            builder.Append(text.Substring(lastMatchIndex, match.Index - lastMatchIndex));
                            double origFontSize;
                            if (double.TryParse(match.Groups["size"].Value, NumberStyles.Float, CultureInfo.InvariantCulture, out origFontSize))
                            {
                                origFontSize *= layoutConfiguration.BrowserFontFactor;
                                builder.Append(match.Groups["text"].Value);
                                builder.Append(origFontSize.ToString(CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                // A size that does not parse is copied back exactly as found.
                                builder.Append(match.Value);
                            }

                            lastMatchIndex = match.Index + match.Length;
                            match = match.NextMatch();
                        }

                        builder.Append(text.Substring(lastMatchIndex));
                        text = builder.ToString();
                    }
                }
            }


            // update bgcolor and text color of the IE renderer to the passed in colors.
            string coloredText = AddBackgroundColor(text, backgroundColor, penColor);
            if (null != coloredText)
            {
                text = coloredText;
            }

            if (bPreventCopyXmlStructure)
            {
                find_replace_mhtml_helper find_replace_mhtml = new find_replace_mhtml_helper();
                // Only the schema text inside the opening <html ...> element is altered. Its last
                // character becomes '0'.
                text = find_replace_mhtml.find_and_replace(text, OPEN_HTTP, XmlUtil.LANVIRIO_SCHEMA, '0', CLOSE_HTTP);
            }

            string newDataPath = tempDir.CreateTempFileName("report_history", fileData.FileType);
            System.IO.File.WriteAllText(newDataPath, text);

            return newDataPath;
        }

        /// <summary>
        /// Creates a string suitable in an HTM tag. Encodes both background and pen with the attributes-template.
        /// 
        /// </summary>
        /// <param name="attributesTemplate">A template with attributes into which background and pen color is inserted, should contain {0:x6} placeholder to backgorund, and {1:x6} for pen</param>
        /// <param name="background">background of page.</param>
        /// <param name="pen">pen / text color of page</param>
        /// <param name="isQuotedPrintable">If the repx file contains the previous '3D' string, the result is encoded as quoted-printable</param>
        public static string EncodeBodyTagAttributes(string attributesTemplate, Color background, Color pen, bool isQuotedPrintable)
        {
            // Attributes that accept color need to use six hex digits plus a prefix
            // masking off the alpha byte & :x6 yield that 6 char version.
            // When ToArgb is used it includes the alpha chanel - hence the masking. (ToArgb is signed)
            string result = String.Format(attributesTemplate, background.ToArgb() & 0xFFFFFF, pen.ToArgb() & 0xFFFFFF);
            
            // The result string needs to be quoted-printable (= is encoded as =3D).
            if (isQuotedPrintable)
                result = result.Replace(@"=", @"=3D");
            // In quoted-printable mode every '=' becomes "=3D", so " bgcolor=#ff0000" becomes "
            // bgcolor=3D#ff0000".
            return result;
        }

        public static void PositionControl(Control ctrl)
        {
            int left = 0, top = 0;
            m_sUi.PositionForWindow(0, 0, 9995, UI_Position.UI_POSITION_POP_UP, @"ae\appearance\position", ref left, ref top);

            ctrl.Top = top;
            ctrl.Left = left;
        }

        public static int GetAEMonitor()
        {
            int aeMonitor = 0;
            m_sUi.MonitorForWindow(0, 0, 9995, UI_Position.UI_POSITION_POP_UP, @"ae\appearance\position", 0, 0, ref aeMonitor);
            Log.Debug(PackageID.REPUI, string.Format(@"position on monitor = {0}", aeMonitor));

            return aeMonitor;
        }

        /// <summary>
        /// Runs on the AE side to save the position of the passed in window.
        /// </summary>
        /// <param name="cfgPath"></param>
        /// <param name="form"></param>
        public static void SavePosition(string cfgPath, Form form)
        {
            Log.Notice(PackageID.REPUI, "SavePosition started.");
            Log.Debug(PackageID.REPUI, string.Format("SavePosition cfgPath = {0}, Handle = {1}", cfgPath, form.Handle.ToString()));

            m_sUi.SaveableWindowPositionSaveHWnd(form.Handle.ToInt32(), 9996, cfgPath);

            Log.Notice(PackageID.REPUI, "SavePosition exit.");
        }

        public static bool GetPlaybackControlsVisibile(string cfgPath)
        {
            CFG_ITree cfg = new UP_Manager() as CFG_ITree;

            // The default value is 1, so the controls count as visible when nothing is configured.
            // Any value other than 1 means hidden.
            int isVisible =
        cfg.get_DefaultIntValue(cfgPath, 1);

            return (isVisible == 1);
        }

        /// <summary>
        /// Load's a window position from a given cfg path.
        /// </summary>
        /// <param name="cfgPath"></param>
        /// <param name="form"></param>
        public static void LoadPosition(string cfgPath, Form form)
        {
            Log.Notice(PackageID.REPUI, "LoadPosition started.");
            Log.Debug(PackageID.REPUI, string.Format("LoadPosition cfgPath = {0}, Handle = {1}", cfgPath, form.Handle.ToString()));

            // The window is placed with clipping against the whole screen before the saved
            // position is applied.
            m_sWindow.Breakable = 0;
            m_sWindow.Clipping = AWIN_ClippingType.AWIN_WHOLE_SCREEN;
            m_sWindow.Window = form.Handle.ToInt32();

            m_sUi.SaveableWindowPositionLoadAndPlace(
                m_sWindow,
                9996,
                cfgPath,
                -1, -1);

            Log.Notice(PackageID.REPUI, "LoadPosition exit.");
        }
        
        private delegate void UpdatePositionHandler(Form form, string windowState, int left, int top, int width, int height);

        public static void UpdatePosition(Form form, string windowState, int left, int top, int width, int height)
        {
            // Calls from other threads are marshalled to the form's UI thread, and execution
            // returns there.
            if (form.InvokeRequired)
            {
                form.Invoke(new UpdatePositionHandler(UpdatePosition), form, windowState, left, top, width, height);
                return;
            }            
            // Layout is suspended while several bounds change, and finally makes sure it is always
            // resumed, even if parsing the state throws.
            form.SuspendLayout();
            try
            {
                // int.MinValue in any coordinate means "leave that value unchanged", so callers
                // can update only some of the bounds.
                if (int.MinValue != left)
                {
                    form.Left = left;
                }
                if (int.MinValue != top)
                {
                    form.Top = top;
                }
                if (int.MinValue != width)
                {
                    form.Width = width;
                }
                if (int.MinValue != height)
                {
                    form.Height = height;
                }
                if (windowState != null && windowState != string.Empty)
                {
                    // Parsing ignores case. An unknown state name throws before layout is resumed.
                    form.WindowState = (FormWindowState)Enum.Parse(typeof(FormWindowState), windowState, true);
                }
            }
            finally
            {
                form.ResumeLayout();
            }
        }
    }
}
