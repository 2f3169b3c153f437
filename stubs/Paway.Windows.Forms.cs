// 替身：Paway.Windows.Forms 皮肤控件库（这里没有哪个源提供它）。
// 只有 src/ 调用到的成员：QQButton、_360Form、Frm_msg.show，由 Windows Forms 自己的控件完成。
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    /// <summary>
    /// 按鼠标状态显示 NormalImage、MoveImage、DownImage 的按钮
    /// </summary>
    public class QQButton : Button
    {
        private Image normalImage;
        private bool isShowBorder;

        public QQButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// 平时的图片
        /// </summary>
        public Image NormalImage
        {
            get { return normalImage; }
            set
            {
                normalImage = value;
                BackgroundImage = value;
            }
        }

        /// <summary>
        /// 鼠标移上时的图片
        /// </summary>
        public Image MoveImage { get; set; }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image DownImage { get; set; }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set
            {
                isShowBorder = value;
                FlatAppearance.BorderSize = value ? 1 : 0;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            BackgroundImage = MoveImage ?? NormalImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            BackgroundImage = NormalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            BackgroundImage = DownImage ?? NormalImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            BackgroundImage = MoveImage ?? NormalImage;
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// 带窗口菜单 SysMenus 的窗体：右击窗体打开这个菜单
    /// </summary>
    public class _360Form : Form
    {
        /// <summary>
        /// 窗口的菜单
        /// </summary>
        public ContextMenuStrip SysMenus
        {
            get { return ContextMenuStrip; }
            set { ContextMenuStrip = value; }
        }
    }

    /// <summary>
    /// 提示框
    /// </summary>
    public class Frm_msg : Form
    {
        public Label lb_text;

        public Frm_msg(string title, string text)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 120);
            lb_text = new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button btn_ok = new Button() { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(lb_text);
            Controls.Add(btn_ok);
            AcceptButton = btn_ok;
        }

        /// <summary>
        /// 显示一条提示，type 是提示的种类
        /// </summary>
        public static void show(string title, string text, int type)
        {
            using (Frm_msg msg = new Frm_msg(title, text))
            {
                msg.ShowDialog();
            }
        }
    }
}

namespace Paway.Controls
{
}
