/*
 * A Label subclass that adds three plain string properties and a Str_name wrapper over Text.
 * Format copies every field of a LocSizeImg onto the label's location, size, font, colours and
 * background image, for example a LocSizeImg built by GetLocSizeImg.
 */
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 显示时间和题目的标签
    /// </summary>
    public partial class Control_Biaoqian : Label
    {
        public Control_Biaoqian()
        {
            InitializeComponent();
        }

        public string defaltstr { get; set; }

        public string str { get; set; }

        public string str_id { get; set; }

        /// <summary>
        /// 显示的文字，时间为 mm:ss
        /// </summary>
        public string Str_name
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// 设置位置、大小、字体、颜色和背景图片
        /// </summary>
        public void Format(LocSizeImg lsi)
        {
            Location = lsi.loc;
            Size = lsi.size;
            Font = lsi.font;
            ForeColor = lsi.forecolor;
            BackColor = lsi.backcolor;
            // A null img clears any existing background image.
            BackgroundImage = lsi.img;
        }
    }
}
