/*
 * Runs each user-facing feature of the program end to end on real forms. The tests create or start
 * forms, press their buttons and menu items, feed card packets through the receiver file and wait
 * with Pump for the program to react. Prompts, file dialogs and ranking windows are answered by
 * UiTest's timed handlers, which must be armed before the click that opens them. Results are
 * checked on controls, in the database and in the .xls files read back with NPOI.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MyProject;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace InteractiveAnsweringSystem.Tests
{
    /// <summary>
    /// 程序的每项功能一个测试，按程序自己的连法走
    /// </summary>
    public class JobTests : UiTest
    {
        /// <summary>
        /// HSSFWorkbook reads the whole stream in its constructor, so the returned sheet stays
        /// usable after the file is closed.
        /// </summary>
        private static ISheet ReadXls(string file)
        {
            using (FileStream fs = File.OpenRead(file))
            {
                return new HSSFWorkbook(fs).GetSheetAt(0);
            }
        }

        [Fact]
        public void Start_ShowsMainForm()
        {
            Form shown = null;
            // Armed before the entry point is invoked, so it can find and close the main form
            // while that call runs and let the test carry on to the asserts.
            OnForm(f =>
            {
                shown = f as MainForm;
                if (shown != null)
                {
                    f.Close();
                }
                return shown != null;
            });
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
            Assert.NotNull(shown);
            Assert.Same(PublicVar.Frm_main, shown);
        }

        [Fact]
        public void SignIn_CardTurnsTileRedAndAddsRow()
        {
            Frm_SignIn frm = new Frm_SignIn();
            frm.Show();
            // The tiles keep the table's order, so list[0] is 一队 and list[2] is 三队 below.
            Assert.Equal(new[] { "一队", "二队", "三队" }, frm.list.Select(c => c.Str_name));

            frm.btn_start_Click(null, EventArgs.Empty);
            // Card FF is 三队's card (标识 255 in UiTest), so only that tile turns red and the first
            // grid row reads 1, 三队 and a time from the last minute.
            Send("FF", "A01");
            Assert.True(Pump(() => frm.dataGridView2.Rows.Count == 1));
            Assert.Equal(Color.Red, frm.list[2].tb_score.BackColor);
            Assert.NotEqual(Color.Red, frm.list[0].tb_score.BackColor);
            DataGridViewCellCollection cells = frm.dataGridView2.Rows[0].Cells;
            Assert.Equal("1", cells[0].Value.ToString());
            Assert.Equal("三队", cells[1].Value);
            Assert.True(DateTime.Now - DateTime.Parse(cells[2].Value.ToString()) < TimeSpan.FromMinutes(1));

            // A second click ends sign-in: a later packet from 一队's card is given half a second
            // and must not add a row.
            frm.btn_start_Click(null, EventArgs.Empty);
            Send("1A2B", "A01");
            Pump(() => false, 500);
            Assert.Equal(1, frm.dataGridView2.Rows.Count);
        }

        [Fact]
        public void ExportSignIn_WritesGridOrSaysThereIsNone()
        {
            string file = Path.Combine(Dir, "签到信息汇总表.xls");
            File.Delete(file);
            Frm_SignIn frm = new Frm_SignIn();
            frm.Show();
            string msg = null;
            // Both handlers are armed before the click; with no sign-ins the prompt must appear
            // and no file may be written.
            OnFileDialog(file);
            OnMsg(t => msg = t);
            Click(frm, "导出签到数据ToolStripMenuItem");
            Assert.Equal("当前还没有签到信息！", msg);
            Assert.False(File.Exists(file));

            frm.btn_start_Click(null, EventArgs.Empty);
            Send("1A2B", "A01");
            Assert.True(Pump(() => frm.dataGridView2.Rows.Count == 1));
            OnFileDialog(file);
            OnMsg(t => { });
            Click(frm, "导出签到数据ToolStripMenuItem");
            ISheet sheet = ReadXls(file);
            // Every cell is read with StringCellValue, which fails on numeric cells in NPOI, so
            // the export must write even the 序号 value as text.
            Assert.Equal(new[] { "序号", "姓名", "签到时间" }, sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
            Assert.Equal(new[] { "1", "一队", frm.tblDatas.Rows[0]["签到时间"].ToString() }, sheet.GetRow(1).Cells.Select(c => c.StringCellValue));
            // No second data row, since the grid held one sign-in.
            Assert.Null(sheet.GetRow(2));
        }

        [Fact]
        public void AnsweringSession_ScoresLogsAndSaves()
        {
            Frm_Title frm = ShowTitle(false);
            frm.btn_start_Click(null, EventArgs.Empty);
            // 1A2B answers question 1 right (A, worth 2); 999 matches no team, yet both packets
            // must be logged in data.
            Send("1A2B", "A01");
            Send("999", "A01");
            Assert.True(Pump(() => Db.getDataTable("select * from data").Rows.Count == 2));
            Assert.True(Pump(() => frm.list[0].tb_score.Text == "2"));
            Assert.Equal(2, Score("一队"));
            // 一队's bar moves to 1 after its one answer, while 二队, which sent nothing, stays at 0.
            Assert.Equal(1, frm.list[0].bar.Value);
            Assert.Equal(0, frm.list[1].bar.Value);

            // Stopping the session saves its log to 答题数据 as exactly one .xls whose name starts
            // with ExamNum and a full-width colon; rows follow the log order, so row 1 is the
            // valid packet and row 2 the unknown card, with its reason in column 7.
            frm.btn_start_Click(null, EventArgs.Empty);
            string file = Directory.GetFiles(Path.Combine(Application.StartupPath, "答题数据"), MyModule.ExamNum + "：*.xls").Single();
            ISheet sheet = ReadXls(file);
            Assert.Equal("序号", sheet.GetRow(0).GetCell(0).StringCellValue);
            Assert.Equal(new[] { "有效数据", "非法数据" }, new[] { sheet.GetRow(1).GetCell(4).StringCellValue, sheet.GetRow(2).GetCell(4).StringCellValue });
            Assert.Equal("没有找到持有该卡片的考生", sheet.GetRow(2).GetCell(7).StringCellValue);
        }

        [Fact]
        public void AnsweringSession_EmptyBankSaysSo()
        {
            Db.getsqlcom("delete from 题库");
            Frm_Title frm = ShowTitle(false);
            string msg = null;
            OnMsg(t => msg = t);
            frm.btn_start_Click(null, EventArgs.Empty);
            Assert.Equal("题库中没有任何题库，请添加后再试！", msg);
            // The button keeps its start text, showing that the session did not begin.
            Assert.Equal("开始答题", Get<Button>(frm, "btn_start").Text);
        }

        [Fact]
        public void Countdown_ShowsMinutesAndStopsSessionAtZero()
        {
            // 时间 is read as minutes: 2 shows as 02:00.
            Class_Function.WriteIni("系统设置", "时间", "2");
            Frm_Title frm = ShowTitle(false);
            Control_Biaoqian clock = Get<Control_Biaoqian>(frm, "ct_time");
            Assert.Equal("02:00", clock.Str_name);
            frm.btn_start_Click(null, EventArgs.Empty);
            Assert.True(Pump(() => clock.Str_name == "01:59", 3000));

            // With miao at 0 while the clock shows 01:59, the next tick drops a minute to 00:59;
            // with miao at 1, the next tick reaches 00:00, which ends the session like the stop
            // button and saves one log file.
            frm.miao = 0;
            Assert.True(Pump(() => clock.Str_name != "01:59", 3000));
            Assert.Equal("00:59", clock.Str_name);
            frm.miao = 1;
            Assert.True(Pump(() => Get<Button>(frm, "btn_start").Text == "开始答题", 5000));
            Assert.Equal("00:00", clock.Str_name);
            Assert.Single(Directory.GetFiles(Path.Combine(Application.StartupPath, "答题数据"), MyModule.ExamNum + "：*.xls"));
        }

        [Fact]
        public void TeamName_OpensItsAnswersWrongOnesPink()
        {
            Frm_Title frm = ShowTitle(false);
            frm.btn_start_Click(null, EventArgs.Empty);
            Send("1A2B", "A01");
            // 1A2B gives A to question 1 (right) and D to question 3 (wrong, the answer is C);
            // FF's answer belongs to 三队 and must not show in 一队's list.
            Send("1A2B", "D03");
            Send("FF", "C03");
            Assert.True(Pump(() => Db.getDataTable("select * from data").Rows.Count == 3));

            string[] rows = null;
            OnRank(r => rows = r);
            // Control.OnClick is protected, so it is called through reflection to click 一队's name
            // label; each row then reads question, given answer, correct answer and the pink flag,
            // and only the wrong answer is pink.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(frm.list[0].Lb_Name, new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "1,A,A,False", "3,D,C,True" }, rows);
        }

        [Fact]
        public void Ranking_TiesSharePlace()
        {
            // Scores 10, 8 and 10 give places 1, 1 and 3: the two teams on 10 share first, the
            // next team skips to third, and the tied teams keep table order.
            Db.getsqlcom("update 代表队信息 set 得分=? where 名称=?", 10, "一队");
            Db.getsqlcom("update 代表队信息 set 得分=? where 名称=?", 8, "二队");
            Db.getsqlcom("update 代表队信息 set 得分=? where 名称=?", 10, "三队");
            Frm_Title frm = ShowTitle(false);
            string[] rows = null;
            OnRank(r => rows = r);
            Click(frm, "btn_rank");
            Assert.Equal(new[] { "1,一队,10,False", "1,三队,10,False", "3,二队,8,False" }, rows);
        }

        [Fact]
        public void RankStyles_ChosenInDialogsAndDraggedHeightsComeBack()
        {
            Frm_Rank rank = new Frm_Rank() { strsql = "select 名称 from 代表队信息" };
            rank.Show();
            // Red is chosen by setting the dialog's selectedColorPanel, and size 20 by selecting
            // it in the font dialog's size list, before OK is pressed.
            OnDialog<ColorDialog>(d => Get<Panel>(d, "selectedColorPanel").BackColor = Color.Red);
            Click(rank, "设置表格背景ToolStripMenuItem");
            OnDialog<FontDialog>(d =>
            {
                ListBox size = Get<ListBox>(d, "fontsizeListBox");
                size.SelectedIndex = size.Items.IndexOf("20");
            });
            Click(rank, "设置表格头字体ToolStripMenuItem");
            // Setting the heights in code takes the place of dragging them; closing the form must
            // save them.
            rank.dataGridView1.ColumnHeadersHeight = 50;
            rank.dataGridView1.Rows[0].Height = 40;
            rank.Close();

            // A new form, never shown, must come up with all four settings. Colours are compared
            // by ToArgb because Color equality also compares names, and the saved row height
            // returns as the template height.
            Frm_Rank again = new Frm_Rank();
            Assert.Equal(Color.Red.ToArgb(), again.dataGridView1.DefaultCellStyle.BackColor.ToArgb());
            Assert.Equal(20, again.dataGridView1.ColumnHeadersDefaultCellStyle.Font.Size);
            Assert.Equal(50, again.dataGridView1.ColumnHeadersHeight);
            Assert.Equal(40, again.dataGridView1.RowTemplate.Height);
        }

        [Fact]
        public void Layout_RefreshReadsSettingsAndTilesPerRowIsSaved()
        {
            // With left 100 and width 150, the tiles sit 155 apart at 100, 255 and 410, leaving 5
            // between neighbours.
            Class_Function.WriteIni("互动答题系统代表队", "代表队left", "100");
            Class_Function.WriteIni("互动答题系统代表队", "代表队width", "150");
            Frm_SignIn signin = new Frm_SignIn();
            signin.Show();
            Click(signin, "刷新界面ToolStripMenuItem");
            Assert.Equal(new[] { 100, 255, 410 }, signin.list.Select(c => c.Left));
            Assert.Equal(150, signin.list[0].Width);

            Frm_Title frm = ShowTitle(true);
            Click(frm, "刷新界面ToolStripMenuItem");
            Assert.Equal(new[] { 100, 255, 410 }, frm.list.Select(c => c.Left));
            // Typing 2 into the toolbar box lays the tiles out again at once: the third tile wraps
            // to the second row at left 100, and the count is saved under 学生答题卡/每行个数.
            MyModule.toolbar.txt_geshu.Text = "2";
            Assert.Equal(new Point(100, 88), frm.list[2].Location);
            Assert.Equal(2, Class_Function.ReadIniInt("学生答题卡", "每行个数", "5"));
        }

        [Fact]
        public void Home_PreviewChangesAndResetsBackground()
        {
            // An 8×8 image saved under 图片 is the file picked through the open dialog.
            string png = Path.Combine(Directory.CreateDirectory(Path.Combine(Dir, "图片")).FullName, "背景.png");
            new Bitmap(8, 8).Save(png);
            PublicVar.Frm_main = new MainForm();
            PublicVar.Frm_main.Show();
            Click(PublicVar.Frm_main, "btn_yulan");
            Frm_Home home = Application.OpenForms.OfType<Frm_Home>().Single();
            Assert.True(home.pictureBox1.Visible);
            Assert.True(home.关闭ToolStripMenuItem.Available);
            Assert.True(PublicVar.frmtitle.bool_yulan);

            OnFileDialog(png);
            // Item 0 sets the background from the chosen file and item 1 clears it; a fresh
            // Frm_Home shows each change too, so both are saved and not only applied to this form.
            home.contextMenuStrip1.Items[0].PerformClick();
            Assert.NotNull(home.BackgroundImage);
            Assert.NotNull(new Frm_Home().BackgroundImage);
            home.contextMenuStrip1.Items[1].PerformClick();
            Assert.Null(home.BackgroundImage);
            Assert.Null(new Frm_Home().BackgroundImage);
        }

        [Fact]
        public void Home_MatchEndsWithExitAndMainFormReturns()
        {
            PublicVar.Frm_main = new MainForm();
            PublicVar.Frm_main.Show();
            // Starting the match hides the main form and shows the title form owned by the home
            // form, with its exit button; opening the ranking sets Frm_result.
            Click(PublicVar.Frm_main, "btn_start");
            Frm_Title title = PublicVar.frmtitle;
            Assert.False(PublicVar.Frm_main.Visible);
            Assert.True(MyModule.bool_start, "bool_start");
            Assert.Same(PublicVar.Frm_home, title.Owner);
            Assert.True(PublicVar.Frm_home.btn_exit.Visible, "btn_exit");
            OnRank(r => { });
            Click(title, "btn_rank");
            Assert.NotNull(PublicVar.Frm_result);

            // Exit must undo all of that: clear Frm_home and Frm_result, dispose the title form,
            // reset bool_start and show the main form again.
            PublicVar.Frm_home.btn_exit.PerformClick();
            Assert.Null(PublicVar.Frm_home);
            Assert.True(title.IsDisposed, "title");
            Assert.Null(PublicVar.Frm_result);
            Assert.False(MyModule.bool_start);
            Assert.True(PublicVar.Frm_main.Visible, "main");
        }

        [Fact]
        public void BarChart_DrawsBothBars()
        {
            // Values 1000 and 500 on a 400×300 image: at y 100, x 170 lies in the red bar and x
            // 260 above the blue one, which is shorter and is reached only at y 200.
            Bitmap img = (Bitmap)MakeBar.GetBarChart("寿命", 400, 300, "A1", 1000, 500);
            Assert.Equal(new Size(400, 300), img.Size);
            Assert.Equal(Color.Red.ToArgb(), img.GetPixel(170, 100).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), img.GetPixel(260, 200).ToArgb());
            Assert.Equal(Color.White.ToArgb(), img.GetPixel(260, 100).ToArgb());
        }
    }
}
