namespace InteractiveAnsweringSystem
{
    partial class Frm_Title
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Title));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_rank = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.题目字最多的题目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ct_time = new MyProject.Control_Biaoqian();
            this.userToolTar1 = new MyProject.UserToolTar();
            this.ct_timu = new MyProject.Control_Biaoqian();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btn_rank);
            this.panel1.Controls.Add(this.btn_start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 666);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(12);
            this.panel1.Size = new System.Drawing.Size(1183, 53);
            this.panel1.TabIndex = 1;
            // 
            // btn_rank
            // 
            this.btn_rank.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_rank.BackColor = System.Drawing.Color.Transparent;
            this.btn_rank.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_rank.DownImage")));
            this.btn_rank.Image = null;
            this.btn_rank.IsShowBorder = true;
            this.btn_rank.Location = new System.Drawing.Point(592, 11);
            this.btn_rank.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_rank.MoveImage")));
            this.btn_rank.Name = "btn_rank";
            this.btn_rank.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_rank.NormalImage")));
            this.btn_rank.Size = new System.Drawing.Size(80, 30);
            this.btn_rank.TabIndex = 118;
            this.btn_rank.Text = "查看排名";
            this.btn_rank.UseVisualStyleBackColor = true;
            this.btn_rank.Click += new System.EventHandler(this.btn_rank_Click);
            // 
            // btn_start
            // 
            this.btn_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(511, 11);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Size = new System.Drawing.Size(80, 30);
            this.btn_start.TabIndex = 117;
            this.btn_start.Text = "开始答题";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新界面ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // 刷新界面ToolStripMenuItem
            // 
            this.刷新界面ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.刷新界面ToolStripMenuItem.Name = "刷新界面ToolStripMenuItem";
            this.刷新界面ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.刷新界面ToolStripMenuItem.Text = "刷新界面";
            this.刷新界面ToolStripMenuItem.Click += new System.EventHandler(this.刷新界面ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 题目字最多的题目ToolStripMenuItem
            // 
            this.题目字最多的题目ToolStripMenuItem.Name = "题目字最多的题目ToolStripMenuItem";
            this.题目字最多的题目ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.题目字最多的题目ToolStripMenuItem.Text = "题目字最多的题目";
            // 
            // ct_time
            // 
            this.ct_time.AutoSize = true;
            this.ct_time.BackColor = System.Drawing.Color.Transparent;
            this.ct_time.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_time.defaltstr = null;
            this.ct_time.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_time.ForeColor = System.Drawing.Color.Red;
            this.ct_time.Location = new System.Drawing.Point(419, 94);
            this.ct_time.Margin = new System.Windows.Forms.Padding(11);
            this.ct_time.Name = "ct_time";
            this.ct_time.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.ct_time.Size = new System.Drawing.Size(215, 74);
            this.ct_time.str = null;
            this.ct_time.str_id = null;
            this.ct_time.Str_name = "";
            this.ct_time.TabIndex = 85;
            this.ct_time.Tag = "时间";
            this.ct_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // userToolTar1
            // 
            this.userToolTar1.BackColor = System.Drawing.Color.Transparent;
            this.userToolTar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userToolTar1.Location = new System.Drawing.Point(3, 26);
            this.userToolTar1.Name = "userToolTar1";
            this.userToolTar1.Size = new System.Drawing.Size(1183, 36);
            this.userToolTar1.TabIndex = 83;
            this.userToolTar1.UserControlTextChange += new MyProject.UserToolTar.BtnClickHandle(this.userToolTar1_UserControlTextChange);
            // 
            // ct_timu
            // 
            this.ct_timu.AutoSize = true;
            this.ct_timu.BackColor = System.Drawing.Color.Transparent;
            this.ct_timu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ct_timu.BackgroundImage")));
            this.ct_timu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ct_timu.defaltstr = "题目";
            this.ct_timu.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_timu.ForeColor = System.Drawing.Color.Red;
            this.ct_timu.Location = new System.Drawing.Point(54, 190);
            this.ct_timu.Margin = new System.Windows.Forms.Padding(11);
            this.ct_timu.Name = "ct_timu";
            this.ct_timu.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.ct_timu.Size = new System.Drawing.Size(336, 396);
            this.ct_timu.str = null;
            this.ct_timu.str_id = "2";
            this.ct_timu.Str_name = "";
            this.ct_timu.TabIndex = 86;
            this.ct_timu.Tag = "时间";
            this.ct_timu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Frm_Title
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::InteractiveAnsweringSystem.Properties.Resources._11_03;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1189, 722);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.ct_timu);
            this.Controls.Add(this.ct_time);
            this.Controls.Add(this.userToolTar1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_Title";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.SysMenus = this.contextMenuStrip1;
            this.Tag = "互动答题系统";
            this.Text = "顶伯课堂互动答题系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Title_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Title_Load);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private Paway.Windows.Forms.QQButton btn_start;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 题目字最多的题目ToolStripMenuItem;
        private MyProject.UserToolTar userToolTar1;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private MyProject.Control_Biaoqian ct_time;
        private Paway.Windows.Forms.QQButton btn_rank;
        private MyProject.Control_Biaoqian ct_timu;
    }
}
