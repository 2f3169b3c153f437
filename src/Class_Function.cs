/*
 * Reads and writes settings in a config.ini file that sits beside the executable. The file is
 * parsed line by line as [section] headers followed by key=value lines, and a value missing from
 * the file falls back to the default the caller passes. The int and bool readers parse the text
 * that ReadIni returns, and fall back to parsing the default string when the stored text does not
 * parse. ReadLocSizeImg combines these reads into one LocSizeImg for a named element, and the
 * GetLocSizeImg overloads give it default values. The dialog methods apply the user's choice to a
 * style or control and then persist it through WriteIni. Each read and write opens the file again,
 * and nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 设置的读写：设置放在 exe 旁边的 config.ini 里，文件里没有的值取调用者给的默认值
    /// </summary>
    public class Class_Function
    {
        /// <summary>
        /// The path is built from the application base directory on each access, so it does not
        /// depend on the current working directory.
        /// </summary>
        private static string IniFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.ini"); }
        }

        /// <summary>
        /// Scans the lines in order while remembering the most recent header. The first line in the
        /// matching section that starts with key= gives its value: a trimmed line "left=30" under
        /// [main] returns "30" for ("main", "left"). Spaces before the = are not tolerated, so
        /// "left = 30" does not match key "left". A missing file, section or key returns
        /// defaultvalue.
        /// </summary>
        private static string ReadIni(string section, string key, string defaultvalue)
        {
            if (File.Exists(IniFile))
            {
                // This is null until the first header, so lines above any header match only when
                // section is null.
                string dangqian = null;
                foreach (string line in File.ReadAllLines(IniFile, Encoding.UTF8))
                {
                    string s = line.Trim();
                    if (s.StartsWith("[") && s.EndsWith("]"))
                    {
                        // Strips the brackets, so "[main]" becomes "main". Inner spaces are kept,
                        // so "[ main ]" is section " main ".
                        dangqian = s.Substring(1, s.Length - 2);
                    }
                    else if (dangqian == section && s.StartsWith(key + "="))
                    {
                        // Returns the text after "key=" as it stands; if a key appears twice, the
                        // first one found wins.
                        return s.Substring(key.Length + 1);
                    }
                }
            }
            return defaultvalue;
        }

        /// <summary>
        /// Rewrites the whole file. If the section is absent, the header and the pair are appended
        /// at the end. Otherwise the method walks to that section's key= line or to the next
        /// header. It replaces the key line in place, or inserts the pair before the next header.
        /// Example: for the lines "[a]", "x=1", "[b]", the call ("a", "y", "2") stops at index 2
        /// and inserts "y=2" there.
        /// </summary>
        public static void WriteIni(string section, string key, string value)
        {
            List<string> lines = File.Exists(IniFile) ? new List<string>(File.ReadAllLines(IniFile, Encoding.UTF8)) : new List<string>();
            // Only the first line whose trimmed text is exactly the header counts as the section.
            int i = lines.FindIndex(s => s.Trim() == "[" + section + "]");
            if (i < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int j = i + 1;
                // Stopping at the next header keeps a key of the same name in a later section
                // untouched.
                while (j < lines.Count && !lines[j].Trim().StartsWith("[") && !lines[j].Trim().StartsWith(key + "="))
                {
                    j++;
                }
                // j can equal lines.Count when the section is last and lacks the key, so the
                // bounds check must come first.
                if (j < lines.Count && lines[j].Trim().StartsWith(key + "="))
                {
                    lines[j] = key + "=" + value;
                }
                else
                {
                    // Inserting at Count appends, so this also covers the end of the file.
                    lines.Insert(j, key + "=" + value);
                }
            }
            // Written back in UTF-8, the encoding ReadIni reads with.
            File.WriteAllLines(IniFile, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// Stored text that is not an integer falls back to parsing defaultvalue; for example,
        /// stored "abc" with default "5" gives 5. defaultvalue must therefore be a valid integer,
        /// or int.Parse throws.
        /// </summary>
        public static int ReadIniInt(string section, string key, string defaultvalue)
        {
            int value;
            return int.TryParse(ReadIni(section, key, defaultvalue), out value) ? value : int.Parse(defaultvalue);
        }

        /// <summary>
        /// name 的 left、top 等值，GetLocSizeImg(section, name, …) 也读它们
        /// </summary>
        public static int ReadIniInt(string section, string key, string name, int defaultvalue)
        {
            // The key is name followed by key, so name "title" with key "left" reads "titleleft".
            // The int default is passed on as its ToString text.
            return ReadIniInt(section, name + key, defaultvalue.ToString());
        }

        /// <summary>
        /// bool.TryParse accepts "true" and "false" in any case. Other stored text falls back to
        /// defaultvalue, which must itself parse as a bool.
        /// </summary>
        public static bool ReadIniBool(string section, string key, string defaultvalue)
        {
            bool value;
            return bool.TryParse(ReadIni(section, key, defaultvalue), out value) ? value : bool.Parse(defaultvalue);
        }

        /// <summary>
        /// 字体写成 "微软雅黑, 14pt, style=Bold"
        /// </summary>
        public static Font ReadIniFont(string section, string key, string defaultvalue)
        {
            // The default is used only when the key is absent; stored text is handed to
            // FontConverter unchanged.
            return (Font)new FontConverter().ConvertFromInvariantString(ReadIni(section, key, defaultvalue));
        }

        /// <summary>
        /// 颜色写成颜色名或 #RRGGBB
        /// </summary>
        public static Color ReadIniColor(string section, string key, string defaultvalue)
        {
            // As with fonts, the default applies only to an absent key; the stored text goes
            // straight to ColorTranslator.FromHtml.
            return ColorTranslator.FromHtml(ReadIni(section, key, defaultvalue));
        }

        /// <summary>
        /// Each field is read from its own key: name plus left, top, width and height as integers,
        /// then name plus the font, text colour, background colour and image suffixes. The
        /// passed-in values are turned back into strings so that ReadIni can use them as defaults.
        /// </summary>
        private static LocSizeImg ReadLocSizeImg(string section, string name, Point loc, Size size, Font font, Color forecolor, Color backcolor, Image img)
        {
            LocSizeImg lsi = new LocSizeImg();
            lsi.loc = new Point(ReadIniInt(section, "left", name, loc.X), ReadIniInt(section, "top", name, loc.Y));
            lsi.size = new Size(ReadIniInt(section, "width", name, size.Width), ReadIniInt(section, "height", name, size.Height));
            // The default font goes through its invariant string, so stored and default values
            // pass through the same parser.
            lsi.font = ReadIniFont(section, name + "字体", new FontConverter().ConvertToInvariantString(font));
            // ToHtml writes named colours such as Transparent by name and other colours as
            // #RRGGBB, which carries no alpha.
            lsi.forecolor = ReadIniColor(section, name + "文字颜色", ColorTranslator.ToHtml(forecolor));
            lsi.backcolor = ReadIniColor(section, name + "背景颜色", ColorTranslator.ToHtml(backcolor));
            string path = ReadIni(section, name + "背景图片", "");
            // With no stored path, or no file at that path, the caller's image is kept, even if it
            // is null. Image.FromFile keeps the file open while the image lives.
            lsi.img = File.Exists(path) ? Image.FromFile(path) : img;
            return lsi;
        }

        /// <summary>
        /// 代表队方块的位置和大小
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string section, string name, string fontsize, Size size)
        {
            // The font size arrives as text and is parsed with float.Parse in the current culture.
            // Position defaults to the origin, text to black and background to transparent.
            return ReadLocSizeImg(section, name, Point.Empty, size, new Font("微软雅黑", float.Parse(fontsize)), Color.Black, Color.Transparent, null);
        }

        /// <summary>
        /// 代表队方块里一部分的样式
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string section, string fontsize, Size size, Color forecolor, Color backcolor)
        {
            // name is empty, so the keys are the bare suffixes inside the section.
            return ReadLocSizeImg(section, "", Point.Empty, size, new Font("微软雅黑", float.Parse(fontsize)), forecolor, backcolor, null);
        }

        /// <summary>
        /// 标签的位置和样式，默认是控件现在的样子
        /// </summary>
        public static LocSizeImg GetLocSizeImg(string section, string name, string fontsize, Control co)
        {
            // The defaults come from the control's current state, so any key absent from the file
            // leaves that property as it is once the result is applied.
            return ReadLocSizeImg(section, name, co.Location, co.Size, co.Font, co.ForeColor, co.BackColor, co.BackgroundImage);
        }

        /// <summary>
        /// 用颜色对话框选颜色，type 为 "1" 设背景色，"2" 设文字颜色；选了颜色时保存并返回 true
        /// </summary>
        public static bool SetColor(string section, string key, DataGridViewCellStyle style, string type)
        {
            ColorDialog cd = new ColorDialog();
            // Only "1" selects the background colour; any other type value, not just "2", selects
            // the text colour.
            cd.Color = type == "1" ? style.BackColor : style.ForeColor;
            // Cancelling leaves both the style and the file unchanged.
            if (cd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            if (type == "1")
            {
                style.BackColor = cd.Color;
            }
            else
            {
                style.ForeColor = cd.Color;
            }
            // Saved in the ToHtml form that ReadIniColor reads back.
            WriteIni(section, key, ColorTranslator.ToHtml(cd.Color));
            return true;
        }

        /// <summary>
        /// 用字体对话框选字体并保存
        /// </summary>
        public static void SetFont(string section, string key, DataGridViewCellStyle style)
        {
            FontDialog fd = new FontDialog();
            fd.Font = style.Font;
            // As in SetColor, nothing changes on cancel; the font is stored in the invariant form
            // that ReadIniFont parses.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                style.Font = fd.Font;
                WriteIni(section, key, new FontConverter().ConvertToInvariantString(fd.Font));
            }
        }

        /// <summary>
        /// 显示设置里保存的背景图片
        /// </summary>
        public static void SetPhoto(Control co, string id, string name)
        {
            // The section is the control's Name and the key is name followed by id. If the file is
            // missing, the current background image stays.
            string path = ReadIni(co.Name, name + id, "");
            if (File.Exists(path))
            {
                co.BackgroundImage = Image.FromFile(path);
            }
        }

        /// <summary>
        /// 选一张图片作背景，并保存到设置里
        /// </summary>
        public static void ChangePhoto(Control co, string id, string name)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "图片(*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (od.ShowDialog() == DialogResult.OK)
            {
                // Saves the chosen path first and then reloads through SetPhoto, so the displayed
                // image and the stored setting come from the same value.
                WriteIni(co.Name, name + id, od.FileName);
                SetPhoto(co, id, name);
            }
        }

        /// <summary>
        /// 去掉背景图片，设置里也清空
        /// </summary>
        public static void SetNullImage(Control co, string id, string name, bool bool_moren)
        {
            // Stores an empty value rather than removing the key, so a later SetPhoto finds no
            // file and leaves the cleared background alone.
            WriteIni(co.Name, name + id, "");
            co.BackgroundImage = null;
        }
    }
}
