/*
 * Acts as a fixed-border host form whose constructor lays out the controls, puts
 * MyModule.proinfo.ad into pictureBox1, takes its size from MyModule.size and applies a stored
 * background through Class_Function.SetPhoto. The context-menu handlers pass the same "1" and name
 * arguments to ChangePhoto and SetNullImage, so they work on that same stored background. Clicks
 * and Enter presses hand focus to PublicVar.frmtitle once MyModule.bool_isload is set. The context
 * menu is attached only by the bool_yulan setter.
 */
using InteractiveAnsweringSystem.Properties;
using MyProject;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace InteractiveAnsweringSystem
{
    public class Frm_Home : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frm_Home));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.pictureBox1 = new PictureBox();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.btn_exit = new Paway.Windows.Forms.QQButton();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripMenuItem1,
                this.重置背景图片ToolStripMenuItem,
                this.关闭ToolStripMenuItem
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(149, 70);
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(148, 22);
            this.toolStripMenuItem1.Text = "更换背景图片";
            this.toolStripMenuItem1.Click += this.toolStripMenuItem1_Click;
            this.重置背景图片ToolStripMenuItem.Name = "重置背景图片ToolStripMenuItem";
            this.重置背景图片ToolStripMenuItem.Size = new Size(148, 22);
            this.重置背景图片ToolStripMenuItem.Text = "重置背景图片";
            this.重置背景图片ToolStripMenuItem.Click += this.重置背景图片ToolStripMenuItem_Click;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Visible = false;
            this.关闭ToolStripMenuItem.Click += this.关闭ToolStripMenuItem_Click;
            this.pictureBox1.Anchor = AnchorStyles.Top;
            this.pictureBox1.BackColor = Color.Yellow;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox1.Enabled = false;
            this.pictureBox1.Location = new Point(287, 0);
            this.pictureBox1.Margin = new Padding(3, 30, 3, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(791, 140);
            this.pictureBox1.TabIndex = 76;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Tag = "选手照片";
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton3
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1364, 25);
            this.toolStrip1.TabIndex = 77;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.Visible = false;
            this.toolStripButton1.Image = Resources.更换背景;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(100, 22);
            this.toolStripButton1.Text = "更换背景图片";
            this.toolStripButton2.Image = Resources.重置;
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(100, 22);
            this.toolStripButton2.Text = "重置背景图片";
            this.toolStripButton3.Image = Resources.关闭;
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(52, 22);
            this.toolStripButton3.Text = "关闭";
            this.btn_exit.Anchor = AnchorStyles.Bottom;
            this.btn_exit.BackColor = Color.Transparent;
            this.btn_exit.DownImage = (Image)resources.GetObject("btn_exit.DownImage");
            this.btn_exit.Image = null;
            this.btn_exit.IsShowBorder = true;
            this.btn_exit.Location = new Point(638, 725);
            this.btn_exit.MoveImage = (Image)resources.GetObject("btn_exit.MoveImage");
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.NormalImage = (Image)resources.GetObject("btn_exit.NormalImage");
            this.btn_exit.Size = new Size(88, 29);
            this.btn_exit.TabIndex = 78;
            this.btn_exit.Text = "退出比赛";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Visible = false;
            this.btn_exit.Click += this.btn_exit_Click;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(1364, 766);
            base.ControlBox = false;
            base.Controls.Add(this.btn_exit);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.toolStrip1);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Frm_Home";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.Manual;
            base.Load += this.Frm_Home_Load;
            base.KeyPress += this.Frm_Home_KeyPress;
            base.MouseClick += this.Frm_Home_MouseClick;
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public Frm_Home()
        {
            // Must run first, because pictureBox1 does not exist until InitializeComponent creates
            // it.
            this.InitializeComponent();
            this.pictureBox1.BackgroundImage = MyModule.proinfo.ad;
            base.Size = MyModule.size;
            Class_Function.SetPhoto(this, "1", "背景图片");
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Class_Function.ChangePhoto(this, "1", "背景图片");
        }

        public void Frm_Home_MouseClick(object sender, MouseEventArgs e)
        {
            // Needs both checks, since frmtitle may still be null when the form is clicked.
            if (MyModule.bool_isload && PublicVar.frmtitle != null)
            {
                PublicVar.frmtitle.Activate();
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Frm_Home_Load(object sender, EventArgs e)
        {
            // When MyModule.boolreg is true, the picture box is hidden.
            this.pictureBox1.Visible = !MyModule.boolreg;
        }

        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetNullImage(this, "1", "背景图片", false);
        }

        private void Frm_Home_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the character the Enter key produces.
            if (e.KeyChar == '\r' && MyModule.bool_isload && PublicVar.frmtitle != null)
            {
                PublicVar.frmtitle.Activate();
            }
        }

        public bool bool_yulan
        {
            get
            {
                return this._bool_yulan;
            }
            set
            {
                this._bool_yulan = value;
                // Setting false changes neither the start position nor the context menu, so an
                // earlier true keeps its effect.
                if (value)
                {
                    // This only takes effect if it is set before the form is first shown.
                    base.StartPosition = FormStartPosition.CenterScreen;
                    this.ContextMenuStrip = this.contextMenuStrip1;
                }
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            PublicClass.OverMatch();
            PublicVar.Frm_main.Show();
        }

        private IContainer components;

        private ToolStripMenuItem toolStripMenuItem1;

        public ContextMenuStrip contextMenuStrip1;

        public ToolStripMenuItem 关闭ToolStripMenuItem;

        public PictureBox pictureBox1;

        private ToolStripMenuItem 重置背景图片ToolStripMenuItem;

        private ToolStrip toolStrip1;

        private ToolStripButton toolStripButton1;

        private ToolStripButton toolStripButton2;

        private ToolStripButton toolStripButton3;

        public Paway.Windows.Forms.QQButton btn_exit;

        private bool _bool_yulan;
    }
}
