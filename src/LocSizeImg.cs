/*
 * Holds position, size, font, two colours and an image, which the controls' Format methods apply.
 */
using System.Drawing;

namespace MyProject
{
    /// <summary>
    /// 界面元素的位置、大小、字体、颜色和图片
    /// </summary>
    public class LocSizeImg
    {
        public Point loc;
        public Size size;
        public Font font;
        public Color forecolor;
        public Color backcolor;
        public Image img;
    }
}
