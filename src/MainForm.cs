/*
 * Main window with three buttons. Sign-in opens Frm_SignIn. Start sets the started flag, creates
 * the home form kept in PublicVar.Frm_home, shows it with its title window and hides this window.
 * Preview shows a separate home form and title window in preview mode without hiding this window.
 * ShowHomeTitle shows the home form first, then a title form owned by it, and stores the title
 * before setting MyModule.bool_isload.
 */
using System;
using System.Windows.Forms;
using MyProject;
using Paway.Windows.Forms;

namespace InteractiveAnsweringSystem
{
    /// <summary>
    /// 主窗口：代表队签到、开始比赛、界面预览
    /// </summary>
    public class MainForm : _360Form
    {
        private QQButton btn_signin;
        private QQButton btn_start;
        private QQButton btn_yulan;

        private void InitializeComponent()
        {
            this.btn_signin = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.btn_yulan = new Paway.Windows.Forms.QQButton();
            this.SuspendLayout();
            // 
            // btn_signin
            // 
            this.btn_signin.IsShowBorder = true;
            this.btn_signin.Location = new System.Drawing.Point(40, 30);
            this.btn_signin.Name = "btn_signin";
            this.btn_signin.Size = new System.Drawing.Size(120, 40);
            this.btn_signin.TabIndex = 0;
            this.btn_signin.Text = "代表队签到";
            this.btn_signin.Click += new System.EventHandler(this.btn_signin_Click);
            // 
            // btn_start
            // 
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(180, 30);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(120, 40);
            this.btn_start.TabIndex = 1;
            this.btn_start.Text = "开始比赛";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_yulan
            // 
            this.btn_yulan.IsShowBorder = true;
            this.btn_yulan.Location = new System.Drawing.Point(320, 30);
            this.btn_yulan.Name = "btn_yulan";
            this.btn_yulan.Size = new System.Drawing.Size(120, 40);
            this.btn_yulan.TabIndex = 2;
            this.btn_yulan.Text = "界面预览";
            this.btn_yulan.Click += new System.EventHandler(this.btn_yulan_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 100);
            this.Controls.Add(this.btn_signin);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.btn_yulan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顶伯课堂互动答题系统";
            this.ResumeLayout(false);
        }

        public MainForm()
        {
            InitializeComponent();
        }

        private void btn_signin_Click(object sender, EventArgs e)
        {
            new Frm_SignIn().Show();
        }

        //开始比赛：首页和答题界面，答题界面归首页所有，结束比赛关掉首页时一起关掉
        private void btn_start_Click(object sender, EventArgs e)
        {
            MyModule.bool_start = true;
            PublicVar.Frm_home = new Frm_Home();
            PublicVar.Frm_home.btn_exit.Visible = true;
            ShowHomeTitle(PublicVar.Frm_home, false);
            // The window is only hidden: it is still the form given to Application.Run, so the
            // message loop keeps running.
            this.Hide();
        }

        //界面预览：首页的菜单可以换背景，答题界面显示排版工具条
        private void btn_yulan_Click(object sender, EventArgs e)
        {
            Frm_Home home = new Frm_Home();
            home.bool_yulan = true;
            home.关闭ToolStripMenuItem.Visible = true;
            ShowHomeTitle(home, true);
        }

        private void ShowHomeTitle(Frm_Home home, bool yulan)
        {
            home.Show();
            Frm_Title title = new Frm_Title();
            title.bool_yulan = yulan;
            title.Show(home);
            //Mono 关闭所有者窗体时不关闭它所拥有的窗体，这里一起关掉
            home.FormClosed += delegate { title.Close(); };
            PublicVar.frmtitle = title;
            MyModule.bool_isload = true;
        }
    }
}
