namespace MyProject
{
    partial class Control_Score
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_main = new System.Windows.Forms.Panel();
            this.lb_daan = new System.Windows.Forms.Label();
            this.bar = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_score = new System.Windows.Forms.TextBox();
            this.panel_name = new System.Windows.Forms.Panel();
            this.Lb_Name = new System.Windows.Forms.Label();
            this.panel_main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_name.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_main
            // 
            this.panel_main.BackColor = System.Drawing.Color.Transparent;
            this.panel_main.Controls.Add(this.lb_daan);
            this.panel_main.Controls.Add(this.bar);
            this.panel_main.Controls.Add(this.panel1);
            this.panel_main.Controls.Add(this.panel_name);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(128, 86);
            this.panel_main.TabIndex = 0;
            // 
            // lb_daan
            // 
            this.lb_daan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lb_daan.Location = new System.Drawing.Point(0, 62);
            this.lb_daan.Name = "lb_daan";
            this.lb_daan.Size = new System.Drawing.Size(128, 16);
            this.lb_daan.TabIndex = 3;
            this.lb_daan.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bar
            // 
            this.bar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bar.Location = new System.Drawing.Point(0, 78);
            this.bar.Name = "bar";
            this.bar.Size = new System.Drawing.Size(128, 8);
            this.bar.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tb_score);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(128, 30);
            this.panel1.TabIndex = 1;
            // 
            // tb_score
            // 
            this.tb_score.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_score.Location = new System.Drawing.Point(0, 0);
            this.tb_score.Name = "tb_score";
            this.tb_score.ReadOnly = true;
            this.tb_score.Size = new System.Drawing.Size(128, 30);
            this.tb_score.TabIndex = 0;
            this.tb_score.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel_name
            // 
            this.panel_name.Controls.Add(this.Lb_Name);
            this.panel_name.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_name.Location = new System.Drawing.Point(0, 0);
            this.panel_name.Name = "panel_name";
            this.panel_name.Size = new System.Drawing.Size(128, 32);
            this.panel_name.TabIndex = 0;
            // 
            // Lb_Name
            // 
            this.Lb_Name.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lb_Name.Location = new System.Drawing.Point(0, 0);
            this.Lb_Name.Name = "Lb_Name";
            this.Lb_Name.Size = new System.Drawing.Size(128, 32);
            this.Lb_Name.TabIndex = 0;
            this.Lb_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lb_Name.Click += new System.EventHandler(this.Lb_Name_Click);
            // 
            // Control_Score
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel_main);
            this.Name = "Control_Score";
            this.Size = new System.Drawing.Size(128, 86);
            this.panel_main.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_name.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_main;
        private System.Windows.Forms.Panel panel_name;
        public System.Windows.Forms.Label Lb_Name;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.TextBox tb_score;
        public System.Windows.Forms.ProgressBar bar;
        private System.Windows.Forms.Label lb_daan;
    }
}
