/*
 * Draws a two-bar chart into a new bitmap: a red bar for a rated value and a blue bar for an
 * actual value, with legend, value labels and axes. Sizes under 70 wide or 60 high get only a
 * notice. The red bar always fills the full plot height and the blue bar is scaled against it, so
 * the chart shows the actual value as a share of the rated one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace InteractiveAnsweringSystem
{
    public class MakeBar
    {
        /// <summary>
        /// 绘制柱型图
        /// </summary>
        /// <param name="title">图表名称</param>
        /// <param name="width">图表宽度</param>
        /// <param name="height">图表高度</param>
        /// <param name="ToolNo">轧辊编号</param>
        /// <param name="RateLife">额定寿命</param>
        /// <param name="RealLife">实际使用时间</param>
        /// <returns></returns>
        public static Image GetBarChart(string title, int width, int height, string ToolNo, int RateLife, int RealLife)
        {
            // The bitmap belongs to the caller; the Graphics, fonts and pens are disposed here.
            Bitmap img = new Bitmap(width, height);
            Graphics grap = Graphics.FromImage(img);
            grap.Clear(Color.White);

            if (width < 70 || height < 60)
            {
                using (Font fontMsg = new Font("Tahoma", 8))
                {
                    grap.DrawString("绘图区域太小", fontMsg, Brushes.Blue, new PointF(0f, 0f));
                }
                grap.Dispose();
                return img;
            }

            Pen penBlue = new Pen(Color.Blue, 2);
            Font fontRed = new Font("宋体 ", 10);
            Font f1 = new Font("Arial", 10, FontStyle.Regular);
            try
            {
                using (Font fontTitle = new Font("Tahoma", 12))
                {
                    grap.DrawString(title, fontTitle, Brushes.Black, new PointF(-4, 2));
                }

                grap.FillRectangle(Brushes.Red, 270, 20, 20, 10);
                grap.DrawString("额定生产时间", f1, Brushes.Red, 270 + 22, 18);
                grap.FillRectangle(Brushes.Blue, 270, 40, 20, 10);
                grap.DrawString("实际生产时间", f1, Brushes.Blue, 270 + 22, 38);

                float wid;			//画矩形宽度
                // Integer division happens before the cast: width 300 gives (300 - 35) / 4 = 66,
                // not 66.25. The first bar starts one slot to the right of the Y axis at x 35.
                wid = (float)((width - 35) / 4);			//每个柱图所占的位置
                PointF point = new PointF(35 + wid, 0);
                float hei;			//矩形高度
                float textht;

                // Value font size shrinks with the digit count and is kept within 5..20; wid 66
                // and RateLife 1000 give 66 / 4 = 16.5.
                textht = wid / RateLife.ToString().Length;
                if (textht > 20) textht = 20;
                if (textht < 5) textht = 5;

                // Font size for ToolNo, capped at 20 with no lower bound: wid 66 and a
                // three-character number give 2 * 66 / 3 + 2 = 46, so 20.
                float textwd = 2 * wid / ToolNo.Length + 2;
                if (textwd > 20) textwd = 20;

                //画额定时间使用的
                hei = Convert.ToSingle(RateLife) * (height - 60) / RateLife * 1;
                // RateLife / RateLife cancels, so the red bar is height - 60 tall and sits on the
                // X axis at height - 30; with height 260 it spans y 30 to 230.
                point.Y = height - hei - 30;
                grap.FillRectangle(Brushes.Red, point.X, point.Y, wid, hei);
                Font fontValue = new Font("Tahoma", textht);
                // Value text sits one and a half font sizes above the bar top.
                grap.DrawString(RateLife.ToString(), fontValue, Brushes.Red, new PointF(point.X + 10, point.Y - 3 * textht / 2));

                //画实际使用时间的
                point.X = point.X + wid;
                // The blue bar is scaled by RealLife / RateLife: RateLife 1000, RealLife 500 and
                // height 260 give 500 * 200 / 1000 = 100, so its top is at y 130. A RealLife above
                // RateLife makes it taller than the red bar.
                hei = Convert.ToSingle(RealLife) * (height - 60) / RateLife * 1;
                point.Y = height - hei - 30;
                grap.FillRectangle(Brushes.Blue, point.X, point.Y, wid, hei);
                grap.DrawString(RealLife.ToString(), fontValue, Brushes.Blue, new PointF(point.X + 10, point.Y - 3 * textht / 2));
                fontValue.Dispose();
                using (Font fontNo = new Font("Tahoma", textwd))
                {
                    // ToolNo is written below the X axis, 80 px left of where the blue bar starts.
                    grap.DrawString(ToolNo, fontNo, Brushes.Black, new PointF(point.X - 80, height - 30));
                }

                grap.DrawLine(penBlue, new Point(35, 30), new Point(35, height - 30));	//画出Y轴
                // The X axis runs to 35 + width, past the bitmap's right edge, so it always
                // reaches the border.
                grap.DrawLine(penBlue, new Point(35, height - 30), new Point(35 + width, height - 30));	//画出X轴

                grap.DrawString("轧辊编号", fontRed, Brushes.Black, new Point(width - 35 - 25, height - 30 + 2));
                grap.DrawString("时间(小时)", fontRed, Brushes.Black, new Point(35, 30));

                return img;
            }
            catch
            {
                // Any drawing failure returns the partly drawn bitmap instead of throwing; the
                // finally block still releases the Graphics, pen and fonts.
                return img;
            }
            finally
            {
                grap.Dispose();
                penBlue.Dispose();
                fontRed.Dispose();
                f1.Dispose();
            }
        }
    }
}
