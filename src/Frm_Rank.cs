/*
 * Shows a ranking table loaded from a SQL string and lets the user restyle it from a context menu.
 * The constructor reads fonts, colours and heights from the 排名 section of an ini store through
 * Class_Function. The menu handlers pass the matching key and cell style back to Class_Function,
 * and height changes are written straight back. strsql must be set before the form loads, because
 * Load calls LoadData, which binds the query result and tints rows whose answer differs from the
 * correct one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paway.Windows.Forms;
using MyProject;
namespace InteractiveAnsweringSystem
{
    public class Frm_Rank : _360Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.DataGridView dataGridView1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem 设置表格头字体ToolStripMenuItem;
        private ToolStripMenuItem 设置表格头颜色ToolStripMenuItem;
        private ToolStripMenuItem 设置表格头字体颜色ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 设置表格字体ToolStripMenuItem;
        private ToolStripMenuItem 设置表格背景ToolStripMenuItem;
        private ToolStripMenuItem 设置表格ToolStripMenuItem;
        private QQButton btn_start;
        private QQButton btn_close;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private Panel panel1;
        private bool _bool_yulan;
        private Panel panel2;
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Rank));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置表格头字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格头颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格头字体颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.设置表格字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格背景ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.btn_close = new Paway.Windows.Forms.QQButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(150, 90);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(1080, 616);
            this.dataGridView1.TabIndex = 47;
            this.dataGridView1.Tag = "排名";
            this.dataGridView1.ColumnHeadersHeightChanged += new System.EventHandler(this.dataGridView1_ColumnHeadersHeightChanged);
            this.dataGridView1.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_RowHeightChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置表格头字体ToolStripMenuItem,
            this.设置表格头颜色ToolStripMenuItem,
            this.设置表格头字体颜色ToolStripMenuItem,
            this.toolStripSeparator1,
            this.设置表格字体ToolStripMenuItem,
            this.设置表格背景ToolStripMenuItem,
            this.设置表格ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(185, 142);
            // 
            // 设置表格头字体ToolStripMenuItem
            // 
            this.设置表格头字体ToolStripMenuItem.Name = "设置表格头字体ToolStripMenuItem";
            this.设置表格头字体ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头字体ToolStripMenuItem.Text = "设置表格头字体";
            this.设置表格头字体ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头字体ToolStripMenuItem_Click);
            // 
            // 设置表格头颜色ToolStripMenuItem
            // 
            this.设置表格头颜色ToolStripMenuItem.Name = "设置表格头颜色ToolStripMenuItem";
            this.设置表格头颜色ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头颜色ToolStripMenuItem.Text = "设置表格头背景颜色";
            this.设置表格头颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头颜色ToolStripMenuItem_Click);
            // 
            // 设置表格头字体颜色ToolStripMenuItem
            // 
            this.设置表格头字体颜色ToolStripMenuItem.Name = "设置表格头字体颜色ToolStripMenuItem";
            this.设置表格头字体颜色ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头字体颜色ToolStripMenuItem.Text = "设置表格头文字颜色";
            this.设置表格头字体颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头字体颜色ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // 设置表格字体ToolStripMenuItem
            // 
            this.设置表格字体ToolStripMenuItem.Name = "设置表格字体ToolStripMenuItem";
            this.设置表格字体ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格字体ToolStripMenuItem.Text = "设置表格字体";
            this.设置表格字体ToolStripMenuItem.Click += new System.EventHandler(this.设置表格字体ToolStripMenuItem_Click);
            // 
            // 设置表格背景ToolStripMenuItem
            // 
            this.设置表格背景ToolStripMenuItem.Name = "设置表格背景ToolStripMenuItem";
            this.设置表格背景ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格背景ToolStripMenuItem.Text = "设置表格背景颜色";
            this.设置表格背景ToolStripMenuItem.Click += new System.EventHandler(this.设置表格背景ToolStripMenuItem_Click);
            // 
            // 设置表格ToolStripMenuItem
            // 
            this.设置表格ToolStripMenuItem.Name = "设置表格ToolStripMenuItem";
            this.设置表格ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格ToolStripMenuItem.Text = "设置表格文字颜色";
            this.设置表格ToolStripMenuItem.Click += new System.EventHandler(this.设置表格ToolStripMenuItem_Click);
            // 
            // btn_start
            // 
            this.btn_start.Anchor = System.Windows.Forms.AnchorStyles.None;            
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(607, 11);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Size = new System.Drawing.Size(80, 30);
            this.btn_start.TabIndex = 118;
            this.btn_start.Text = "刷新数据";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = System.Windows.Forms.AnchorStyles.None; 
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.DownImage")));
            this.btn_close.Image = null;
            this.btn_close.IsShowBorder = true;
            this.btn_close.Location = new System.Drawing.Point(693, 11);
            this.btn_close.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MoveImage")));
            this.btn_close.Name = "btn_close";
            this.btn_close.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_close.NormalImage")));
            this.btn_close.Size = new System.Drawing.Size(80, 30);
            this.btn_close.TabIndex = 119;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.btn_start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 732);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(12);
            this.panel1.Size = new System.Drawing.Size(1380, 53);
            this.panel1.TabIndex = 120;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.dataGridView1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 26);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(150, 90, 150, 0);
            this.panel2.Size = new System.Drawing.Size(1380, 706);
            this.panel2.TabIndex = 121;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "名次";
            this.dataGridViewTextBoxColumn1.FillWeight = 10F;
            this.dataGridViewTextBoxColumn1.HeaderText = "名次";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 126;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "名称";
            this.dataGridViewTextBoxColumn2.FillWeight = 60F;
            this.dataGridViewTextBoxColumn2.HeaderText = "代表队名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 757;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "成绩";
            this.dataGridViewTextBoxColumn3.FillWeight = 30F;
            this.dataGridViewTextBoxColumn3.HeaderText = "分数";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 378;
            // 
            // Frm_Rank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1386, 788);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Rank";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "顶伯课堂互动答题系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Frm_Rank_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Setting true centres the form on screen instead of the designer's manual position, which
        /// only takes effect if set before the form is first shown; setting false leaves
        /// StartPosition unchanged.
        /// </summary>
        public bool bool_yulan
        {
            get { return _bool_yulan; }
            set
            {
                _bool_yulan = value;
                if (value)
                {
                    StartPosition = FormStartPosition.CenterScreen;
                }
            }
        }
        /// <summary>
        /// SQL text handed unchanged to MyModule.getDataTable on every LoadData call; it stays
        /// empty until a caller assigns it.
        /// </summary>
        public string strsql = "";
        MyModule MyMc = new MyModule();
        public Frm_Rank()
        {
            // Must run first, since dataGridView1 and its cell styles exist only after
            // InitializeComponent.
            InitializeComponent();
            // Each read names a key in the 排名 section plus a default text in the same format, here
            // a font description.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格头字体", "微软雅黑, 14pt, style=Bold");
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Class_Function.ReadIniColor("排名", "表格头背景颜色", "OrangeRed");
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Class_Function.ReadIniColor("排名", "表格头文字颜色", "White");
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.DefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格字体", "微软雅黑, 10pt, style=Bold");
            dataGridView1.DefaultCellStyle.BackColor = Class_Function.ReadIniColor("排名", "表格背景颜色", "Gold");
            dataGridView1.DefaultCellStyle.ForeColor = Class_Function.ReadIniColor("排名", "表格文字颜色", "Black");
            // Selection colours copy the normal ones so a selected row looks like any other; the
            // colour menu handlers re-sync them after a change.
            dataGridView1.DefaultCellStyle.SelectionBackColor = dataGridView1.DefaultCellStyle.BackColor;
            dataGridView1.DefaultCellStyle.SelectionForeColor = dataGridView1.DefaultCellStyle.ForeColor;
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The empty grid area below the last row takes the cell background too, so the table
            // reads as one block.
            dataGridView1.BackgroundColor = dataGridView1.DefaultCellStyle.BackColor;

            // Assigning the header height can raise ColumnHeadersHeightChanged, whose handler
            // writes the value back under the same key. RowTemplate only shapes rows created
            // later, so it is set before LoadData binds data.
            dataGridView1.ColumnHeadersHeight = Class_Function.ReadIniInt("排名", "表头高", "35");
            dataGridView1.RowTemplate.Height = Class_Function.ReadIniInt("排名", "行高", "35");
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 设置表格头颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // In every call here the last argument is "1" for background-colour keys and "2" for
            // text-colour keys; its meaning lies in SetColor.
            Class_Function.SetColor("排名", "表格头背景颜色", dataGridView1.ColumnHeadersDefaultCellStyle, "1");
        }

        private void 设置表格头字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetColor("排名", "表格头文字颜色", dataGridView1.ColumnHeadersDefaultCellStyle, "2");
        }

        private void 设置表格头字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("排名", "表格头字体", dataGridView1.ColumnHeadersDefaultCellStyle);
        }

        private void 设置表格字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("排名", "表格字体", dataGridView1.DefaultCellStyle);
        }

        private void 设置表格背景ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SetColor returns whether a colour was applied; only then are the selection colour
            // and the empty-area colour brought in line with the new background.
            if (Class_Function.SetColor("排名", "表格背景颜色", dataGridView1.DefaultCellStyle, "1"))
            {
                dataGridView1.DefaultCellStyle.SelectionBackColor = dataGridView1.DefaultCellStyle.BackColor;
                dataGridView1.BackgroundColor = dataGridView1.DefaultCellStyle.BackColor;
            }
        }

        private void 设置表格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class_Function.SetColor("排名", "表格文字颜色", dataGridView1.DefaultCellStyle, "2"))
            {
                // Keeps selected rows' text the same colour as unselected rows after a successful
                // change.
                dataGridView1.DefaultCellStyle.SelectionForeColor = dataGridView1.DefaultCellStyle.ForeColor;
            }
        }
        private void dataGridView1_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            // Stores the header height under 表头高, which the constructor reads the next time the
            // form opens.
            Class_Function.WriteIni("排名", "表头高", dataGridView1.ColumnHeadersHeight.ToString());
        }

        private void dataGridView1_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // One row's resize is stored under 行高 and spread to the template and every existing
            // row, so all rows share one height. Setting a row to the height it already has raises
            // no event, so the nested calls this loop triggers end once every row matches.
            Class_Function.WriteIni("排名", "行高", e.Row.Height.ToString());
            dataGridView1.RowTemplate.Height = e.Row.Height;
            for (int i = 0; i < dataGridView1.Rows.Count;i++ )
            {
                dataGridView1.Rows[i].Height = e.Row.Height;
            }
        }

        public void LoadData()
        {
            // Runs the query again on each call and replaces the data source, so per-row colours
            // from an earlier load go with the old rows.
            DataTable dt = MyMc.getDataTable(strsql);
            dataGridView1.DataSource = dt;
            // Only result sets with a 正确答案 column get highlighting, and such sets must also carry
            // 考生答案. Grid row i is taken to be table row i, which holds because users cannot add
            // rows and no column is sortable.
            if (dt.Columns.Contains("正确答案")) 
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["考生答案"].ToString() != dt.Rows[i]["正确答案"].ToString())
                    {
                        // Both colours are set so the pink stays visible on a selected row, in
                        // line with the selection-equals-normal rule above.
                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
                        dataGridView1.Rows[i].DefaultCellStyle.SelectionBackColor = Color.LightPink;
                    }
                }
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            // Re-runs the same strsql, so new scores appear without reopening the form.
            LoadData();
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }
        Class_Move move;
        private void Frm_Rank_Load(object sender, EventArgs e)
        {
            LoadData();
        }
    }

}
