/*
 * Runs a card sign-in session on a form. On load it builds one Control_Score tile per team row,
 * laid out in a grid, plus an in-memory table bound to the grid on the left. The start button
 * opens the first USB HID device through SWHidApi and registers ProcessDel as its callback. Each
 * type-2 message carries JSON card IDs; a matching tile turns red and a name/time row is added.
 * Stopping or closing the form closes the device, and the context menu can re-lay the tiles or
 * export the rows to Excel through Aspose.Cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Paway.Windows.Forms;
using Paway.Controls;
using System.Threading;
using MyProject;
using System.Linq;
using RegClass;
using System.IO;
using System.Web.Script.Serialization;
using Aspose.Cells;


namespace InteractiveAnsweringSystem
{
    public class Frm_SignIn : _360Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer1;
        private Paway.Windows.Forms.QQButton btn_start;
        private System.Windows.Forms.ToolStripMenuItem 题目字最多的题目ToolStripMenuItem;
        private Paway.Windows.Forms.QQButton btn_close;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        public System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_xuhao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_time;
        private System.Windows.Forms.ToolStripMenuItem 导出签到数据ToolStripMenuItem;

        /// <summary>
        /// Tiles in query order; ProcessDel searches it by card ID and the refresh handler re-lays
        /// it by index.
        /// </summary>
        public List<Control_Score> list;//创建存储选手对象集合
        /// <summary>
        /// Tiles per row, read from the ini file; it is the divisor in both layout formulas, so a
        /// value of 0 throws DivideByZeroException.
        /// </summary>
        int pergeshu = 0;//每行显示数量
        public bool bool_respond;
        public bool bool_datiqi = false;
        public bool bool_respondtime = false;
        public int int_respondstyle = 0;
        public string str1, str2;
        public string str_huanjiename;
        public string str_childhuanjiename;
        public System.Data.DataTable dt_timu;//题目存储表
        public System.Data.DataTable tblDatas;//显示数据表
        /// <summary>
        /// Kept in a static field so the delegate stays reachable and is not garbage-collected
        /// while the native library may still call it.
        /// </summary>
        public static SWHidApi.CallbackDelegate dati_delegate;
        private List<DataList> listshuju;
        private DataList data;
        /// <summary>
        /// Reset to 0 on each start and incremented once per type-2 message.
        /// </summary>
        private int dataxuhao;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_SignIn));
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle columnHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeadersStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_close = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.题目字最多的题目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.Col_xuhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.导出签到数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btn_close);
            this.panel1.Controls.Add(this.btn_start);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 666);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(12);
            this.panel1.Size = new System.Drawing.Size(1183, 53);
            this.panel1.TabIndex = 1;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.DownImage")));
            this.btn_close.Image = null;
            this.btn_close.IsShowBorder = true;
            this.btn_close.Location = new System.Drawing.Point(637, 11);
            this.btn_close.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MoveImage")));
            this.btn_close.Name = "btn_close";
            this.btn_close.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_close.NormalImage")));
            this.btn_close.Size = new System.Drawing.Size(80, 30);
            this.btn_close.TabIndex = 118;
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_start
            // 
            this.btn_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(551, 11);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Size = new System.Drawing.Size(80, 30);
            this.btn_start.TabIndex = 117;
            this.btn_start.Text = "开始签到";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            // 
            // 题目字最多的题目ToolStripMenuItem
            // 
            this.题目字最多的题目ToolStripMenuItem.Name = "题目字最多的题目ToolStripMenuItem";
            this.题目字最多的题目ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.题目字最多的题目ToolStripMenuItem.Text = "题目字最多的题目";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新界面ToolStripMenuItem,
            this.导出签到数据ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 92);
            // 
            // 刷新界面ToolStripMenuItem
            // 
            this.刷新界面ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.刷新界面ToolStripMenuItem.Name = "刷新界面ToolStripMenuItem";
            this.刷新界面ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.刷新界面ToolStripMenuItem.Text = "刷新界面";
            this.刷新界面ToolStripMenuItem.Click += new System.EventHandler(this.刷新界面ToolStripMenuItem_Click_1);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            alternatingRowsStyle.ForeColor = System.Drawing.Color.Black;
            alternatingRowsStyle.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.dataGridView2.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            columnHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            columnHeadersStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            columnHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_xuhao,
            this.Col_name,
            this.Col_time});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("宋体", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = defaultCellStyle;
            this.dataGridView2.Location = new System.Drawing.Point(6, 64);
            this.dataGridView2.Name = "dataGridView2";
            rowHeadersStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeadersStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeadersStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = rowHeadersStyle;
            this.dataGridView2.RowHeadersVisible = false;
            rowsStyle.BackColor = System.Drawing.SystemColors.Window;
            rowsStyle.Font = new System.Drawing.Font("宋体", 9F);
            rowsStyle.ForeColor = System.Drawing.Color.Black;
            rowsStyle.SelectionBackColor = System.Drawing.SystemColors.InactiveCaption;
            rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView2.RowsDefaultCellStyle = rowsStyle;
            this.dataGridView2.RowTemplate.Height = 23;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(432, 596);
            this.dataGridView2.TabIndex = 2;
            // 
            // Col_xuhao
            // 
            this.Col_xuhao.DataPropertyName = "序号";
            this.Col_xuhao.FillWeight = 15F;
            this.Col_xuhao.HeaderText = "序号";
            this.Col_xuhao.Name = "Col_xuhao";
            this.Col_xuhao.ReadOnly = true;
            // 
            // Col_name
            // 
            this.Col_name.DataPropertyName = "姓名";
            this.Col_name.FillWeight = 25F;
            this.Col_name.HeaderText = "姓名";
            this.Col_name.Name = "Col_name";
            this.Col_name.ReadOnly = true;
            // 
            // Col_time
            // 
            this.Col_time.DataPropertyName = "签到时间";
            this.Col_time.FillWeight = 45F;
            this.Col_time.HeaderText = "签到时间";
            this.Col_time.Name = "Col_time";
            this.Col_time.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(136, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 28);
            this.label1.TabIndex = 3;
            this.label1.Text = "签到数据汇总";
            // 
            // 导出签到数据ToolStripMenuItem
            // 
            this.导出签到数据ToolStripMenuItem.Name = "导出签到数据ToolStripMenuItem";
            this.导出签到数据ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.导出签到数据ToolStripMenuItem.Text = "导出签到数据";
            this.导出签到数据ToolStripMenuItem.Click += new System.EventHandler(this.导出签到数据ToolStripMenuItem_Click);
            // 
            // Frm_SignIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::InteractiveAnsweringSystem.Properties.Resources._11_03;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1189, 722);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_SignIn";
            this.Padding = new System.Windows.Forms.Padding(3, 26, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "互动答题系统";
            this.Text = "顶伯课堂互动答题系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_SignIn_FormClosed);
            this.Load += new System.EventHandler(this.Frm_SignIn_Load);
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        MyModule MyMc = new MyModule();
  
        public Frm_SignIn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载,初始化显示数据
        /// </summary>
        private void Frm_SignIn_Load(object sender, EventArgs e)
        {
            this.bool_datiqi = true;
            // One tile is created per row, in id order.
            System.Data.DataTable dt = MyMc.getDataTable("select * from 代表队信息 " + " order by id");
            Control_Score uc;
            // locsort is a shared template whose loc is overwritten for every tile before
            // FormatFont copies its settings.
            LocSizeImg locsort = Class_Function.GetLocSizeImg(Tag.ToString() + "代表队", str1 + str2 + "代表队", "20", new Size(128, 86));
            LocSizeImg locname = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
            LocSizeImg locscore = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
            LocSizeImg locanswer = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);
            int intleft = 0;
            int inttop = 0;
            // Grid origin offsets come from the ini file and default to 0.
            intleft = Class_Function.ReadIniInt(Tag.ToString() + "代表队", "left", str1 + str2 + "代表队", 0);
            inttop = Class_Function.ReadIniInt(Tag.ToString() + "代表队", "top", str1 + str2 + "代表队", 0);
            list = new List<Control_Score>();
    
            pergeshu = Class_Function.ReadIniInt("学生答题卡", "每行个数", "5");
            for (int j = 1; j <= dt.Rows.Count; j++)
            {
                uc = new Control_Score(dt.Rows[j - 1], j + 1);
                uc.biaoshi = this.Tag.ToString();
                uc.bar.Visible = false;
                uc.tb_score.Text = "";
                // Column is (j-1)%pergeshu and row is (j-1)/pergeshu, with a step of size minus 3,
                // so neighbours overlap by 3 pixels; for a 128×86 size and pergeshu 5, j=7 gives
                // column 1, row 1, at (intleft+125, inttop+83).
                locsort.loc = new Point(intleft + (locsort.size.Width - 3) * ((j - 1) % pergeshu), inttop + (locsort.size.Height - 3) * ((j - 1) / pergeshu));
                uc.panel1.Visible = MyModule.bool_showscore;
                uc.FormatFont(locsort, locname, locscore, locanswer);
                list.Add(uc);
                // Brought to front so the tile draws over the grid and background.
                this.Controls.Add(uc);
                uc.BringToFront();
            }
            // Column names match the grid columns' DataPropertyName values; 序号 auto-increments
            // from 1, so rows added in ProcessDel only set name and time.
            tblDatas = new System.Data.DataTable("Datas");
            System.Data.DataColumn myDataColumn;
            myDataColumn = tblDatas.Columns.Add("序号", System.Type.GetType("System.String"));
            myDataColumn.AutoIncrement = true;
            myDataColumn.AutoIncrementSeed = 1;
            myDataColumn.AutoIncrementStep = 1;
            myDataColumn = tblDatas.Columns.Add("姓名", System.Type.GetType("System.String"));
            myDataColumn = tblDatas.Columns.Add("签到时间", System.Type.GetType("System.String"));
            dataGridView2.DataSource = tblDatas;
        }
        public void btn_start_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the start/stop state.
            if (btn_start.Text == "开始签到")
            {
             
                byte[] m_sysInfo = new byte[256];
                // With no device attached, opening and callback registration are skipped, yet the
                // form still switches to the stop state below.
                int bConnectUsbCount = SWHidApi.SWHid_GetUsbCount();
                if (bConnectUsbCount >0)
                {
                    // Only device index 0 is opened; if its system info cannot be read, it is
                    // closed again and the start is aborted.
                    if (SWHidApi.SWHid_OpenDevice(0))
                    {
                        if (!SWHidApi.SWHid_GetDeviceSystemInfo(m_sysInfo))
                        {
                            SWHidApi.SWHid_CloseDevice();
                            Paway.Windows.Forms.Frm_msg.show("提示！", "设备不存在!", 1);
                            return;
                        }
                    }
                    else
                    {
                        Paway.Windows.Forms.Frm_msg.show("提示！", "打开失败！", 1);
                        return;
                    }

                    //接受命令启动线程
                    SWHidApi.SWHid_InitCallBack();
                    SWHidApi.SWHid_StartRecvThread();
                    dati_delegate = new SWHidApi.CallbackDelegate(ProcessDel);
                    SWHidApi.SWHid_SetCallbackAddrWithJsonNoSort(dati_delegate);
                }
                listshuju = new List<DataList>();
                dataxuhao = 0;
                // ExamNum is taken from the autocoding of the 组别 field in the Data table.
                MyModule.ExamNum = MyMc.GetAutocoding("Data", "组别");
                btn_start.Text = "停止签到";
            }
            else
            {
                // Stopping only closes the device; tblDatas is not cleared, so rows from earlier
                // sessions stay in the grid and in exports.
                btn_start.Text = "开始签到";
                SWHidApi.SWHid_CloseDevice();
            }
        }


        /// 卡片回调
        public void ProcessDel(int msg, int param1, string param2)
        {
            // Message 1 is ignored, only 2 is processed, and other codes do nothing.
            if (msg == 1)
            {
                return;
            }
            else if (msg == 2)
            {
                try
                {
                    dataxuhao++;
                    string str_biaoshi = "";
                    JavaScriptSerializer Serializer = new JavaScriptSerializer();//基得到数据对象
                    // The JSON holds an AnswerKey list whose ID values are hexadecimal strings.
                    ToJsonMy3 jd = Serializer.Deserialize<ToJsonMy3>(param2);
                    for (int i = 0; i < jd.AnswerKey.Count; i++)
                    {
                        // The ID is converted from hex to decimal text so it can match the tile's
                        // identifiers; for example "1A" becomes "26".
                        str_biaoshi =Convert.ToInt64( jd.AnswerKey[i].ID,16).ToString();
                        // A tile's str_biaoshi may hold several IDs separated by CR/LF; Find
                        // returns only the first tile containing the ID.
                        var info = list.Find(s => s.str_biaoshi.Split('\r', '\n').Contains(str_biaoshi));
                        if (info != null)//找到该卡
                        {
                            // Tile and table changes are marshalled to the UI thread with Invoke,
                            // which waits until they finish. A card seen again adds another row,
                            // since no duplicate check is made.
                            this.Invoke(new EventHandler(delegate
                            {   
                                info.tb_score.BackColor = Color.Red;

                                //签到数据显示
                                System.Data.DataRow myDataRow = tblDatas.NewRow();
                                myDataRow["姓名"] = info.Str_name;
                                // The time is stored as text in the current culture's format.
                                myDataRow["签到时间"] = DateTime.Now.ToString();
                                tblDatas.Rows.Add(myDataRow);
                        
                            }));
                        }
                    }

                }
                catch (Exception fd)
                {
                    // Any failure, such as malformed JSON or a bad hex ID, shows a message box and
                    // skips the remaining cards in that message.
                    MessageBox.Show(fd.Message);
                }
            }
        }
        private void Frm_SignIn_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Called on every close, whether or not a session was started.
            SWHidApi.SWHid_CloseDevice();
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //代表队界面重构
        private void 刷新界面ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // Same layout source as at load, but with "19" instead of "20" for the team block.
            LocSizeImg locsort = Class_Function.GetLocSizeImg(Tag.ToString() + "代表队", str1 + str2 + "代表队", "19", new Size(128, 86));
            LocSizeImg locname = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
            LocSizeImg locscore = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
            LocSizeImg locanswer = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);
            int intleft = 0;
            int inttop = 0;
            intleft = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "left", str1 + str2 + "代表队", 0);
            inttop = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "top", str1 + str2 + "代表队", 0);
            for (int i = 1; i <= list.Count; i++)
            {
                // Here the step is size plus pergeshu, so tiles are spaced apart rather than
                // overlapping; for 128×86 and pergeshu 5, i=7 lands at (intleft+133, inttop+91).
                locsort.loc = new Point(intleft + (locsort.size.Width + pergeshu) * ((i - 1) % pergeshu), inttop + (locsort.size.Height + pergeshu) * ((i - 1) / pergeshu));
                list[i - 1].FormatFont(locsort, locname, locscore, locanswer);
            }
        }

        //签到信息数据导出
        private void 导出签到数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sd = new SaveFileDialog();
                sd.RestoreDirectory = true;
                sd.Title = "请选择要保存的目录";
                sd.Filter = "文档(*.xls;*.xlsx)|*.xls;*.xlsx;";
                sd.FileName = "签到信息汇总表.xls";
                if (sd.ShowDialog() == DialogResult.OK)
                {
                    Workbook wk = new Workbook();  //工作簿 
                    Worksheet sheet = wk.Worksheets[0];  //工作表
                    Style style = wk.CreateStyle();//处理单元格样式
                    style.ForegroundColor = Color.FromArgb(199, 214, 157);
                    style.HorizontalAlignment = TextAlignmentType.Center;
                    style.Pattern = BackgroundType.Solid;
                    //绑定数据
                    System.Data.DataTable dt_datagridview = (System.Data.DataTable)dataGridView2.DataSource;
                        
                    if (dt_datagridview == null)
                    {
                        Frm_msg.show("提示！", "当前考生还没有签到信息！", 1);
                        return;
                    }
                    else if (dt_datagridview.Rows.Count <= 0)
                    {
                        Frm_msg.show("提示！", "当前还没有签到信息！", 1);
                        return;
                    }
                    
                    // Row 0 holds headers and data starts at row 1, with columns written in
                    // tblDatas order (序号, 姓名, 签到时间).
                    sheet.Cells[0, 0].PutValue("序号");
                    sheet.Cells[0, 0].SetStyle(style);
                    sheet.Cells[0, 1].PutValue("姓名");
                    sheet.Cells[0, 1].SetStyle(style);
                    sheet.Cells[0, 2].PutValue("签到时间");
                    sheet.Cells[0, 2].SetStyle(style);

                    for (int x = 1; x <= dt_datagridview.Rows.Count; x++)
                    {
                        for (int j = 0; j < dt_datagridview.Columns.Count; j++)
                        {
                            // Every value, including the number, is written as text with the same
                            // centred, filled style.
                            sheet.Cells[x, j].PutValue(dt_datagridview.Rows[x - 1][j].ToString());
                            sheet.Cells[x, j].SetStyle(style);
                        }
                    }

                    wk.Save(sd.FileName);
                    // The saved file is then opened with its associated program.
                    if (File.Exists(sd.FileName))
                    {
                        System.Diagnostics.Process.Start(sd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Dialog, save and open errors all end here with a prompt.
                Frm_msg.show("提示!", ex.Message, 1);
                return;
            }
        }
    }
}
