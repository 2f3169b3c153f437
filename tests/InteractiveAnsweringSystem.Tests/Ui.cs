/*
 * Gives every UI test a fresh program state and the means to drive it from the test thread. The
 * constructor rebuilds the database and settings and points the receiver at an empty packets file;
 * Send appends packets to that file, and Pump runs the Windows Forms message loop until the
 * program has reacted. OnForm, and the helpers built on it, arm a Forms timer that finds a newly
 * shown form or dialog, answers it and closes it. Tests run one at a time because Db, the files
 * and the program's static fields are shared.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InteractiveAnsweringSystem;
using MyProject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InteractiveAnsweringSystem.Tests
{
    /// <summary>
    /// 每个测试一个新的数据库（三个代表队、三道题）和空的设置；测试结束时关掉打开的窗体
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Packets = Path.Combine(Dir, "packets.txt");
        public static readonly MyModule Db = new MyModule();
        /// <summary>
        /// Timers armed by OnForm in this test, kept so that Dispose can stop them.
        /// </summary>
        private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        protected UiTest()
        {
            File.Delete(Path.Combine(Dir, "Data.db"));
            File.Delete(Path.Combine(Dir, "config.ini"));
            File.WriteAllText(Packets, "");
            // With SWHID_FILE set, the receiver stub counts one receiver and reads its packets
            // from this file.
            Environment.SetEnvironmentVariable("SWHID_FILE", Packets);
            string shuju = Path.Combine(Application.StartupPath, "答题数据");
            Directory.CreateDirectory(shuju);
            Array.ForEach(Directory.GetFiles(shuju), File.Delete);
            // Read as hexadecimal, the cards 1A2B, 1234 and FF that tests send are these 标识 values
            // 6699, 4660 and 255; card 999 matches no team.
            Db.getsqlcom("insert into 代表队信息 (名称,标识) values ('一队','6699\r\n'),('二队','4660\r\n'),('三队','255\r\n')");
            // Question 1 expects A, question 2 is multiple choice with AB, and question 3 expects
            // C; in the tests a right answer scores the 题目 value, 2 for question 1 and 4 for
            // question 3.
            Db.getsqlcom("insert into 题库 (序号,题目,答案) values (1,'2','A'),(2,'2','AB'),(3,'4','C')");
            // These static fields keep their values from one test to the next, so they are reset
            // here.
            PublicVar.Frm_result = null;
            PublicVar.frmtitle = null;
            MyModule.bool_isload = false;
        }

        public void Dispose()
        {
            // The timers are disposed first so that no handler ticks on a form being disposed;
            // DoEvents then runs the messages left by the disposals.
            timers.ForEach(t => t.Dispose());
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                f.Dispose();
            }
            Application.DoEvents();
        }

        /// <summary>
        /// 接收器收到一个数据包
        /// </summary>
        protected static void Send(string id, string key)
        {
            // The trailing newline matters, because the receiver stub passes on only complete
            // lines.
            File.AppendAllText(Packets, "{\"AnswerKey\":[{\"ID\":\"" + id + "\",\"Key\":\"" + key + "\"}]}\n");
        }

        /// <summary>
        /// 处理界面消息，直到条件成立或超时
        /// </summary>
        protected static bool Pump(Func<bool> until, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks once more after the loop, so a condition met in the last slice still counts;
            // Pump(() => false, ms) works as a plain wait that keeps the UI running.
            return until();
        }

        /// <summary>
        /// 窗体出现时（也在模态对话框里）由 handle 处理，handle 返回 true 后不再处理
        /// </summary>
        protected void OnForm(Func<Form, bool> handle)
        {
            // A Forms timer ticks on the UI thread, and modal ShowDialog loops keep dispatching
            // it, so the handler can reach dialogs that block the code under test.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer() { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any stops at the first visible form that the handler accepts; until then, the
                // timer keeps ticking every 100 ms.
                if (Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList().Any(handle))
                {
                    timer.Stop();
                }
            };
            timers.Add(timer);
            timer.Start();
        }

        /// <summary>
        /// 下一个提示框的文字交给 read，并关掉它
        /// </summary>
        protected void OnMsg(Action<string> read)
        {
            OnForm(f =>
            {
                Paway.Windows.Forms.Frm_msg msg = f as Paway.Windows.Forms.Frm_msg;
                if (msg != null)
                {
                    read(msg.lb_text.Text);
                    msg.Close();
                }
                return msg != null;
            });
        }

        /// <summary>
        /// 下一个排名窗体的各行（单元格和是否标成粉色用逗号连起来）交给 read，并关掉它
        /// </summary>
        protected void OnRank(Action<string[]> read)
        {
            OnForm(f =>
            {
                Frm_Rank rank = f as Frm_Rank;
                if (rank != null)
                {
                    // For example, a row with cells 1, 一队 and 10 that is not pink gives
                    // "1,一队,10,False".
                    read(rank.dataGridView1.Rows.Cast<DataGridViewRow>().Select(r => string.Join(",", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)) + "," + (r.DefaultCellStyle.BackColor == System.Drawing.Color.LightPink)).ToArray());
                    rank.Close();
                }
                return rank != null;
            });
        }

        /// <summary>
        /// 下一个 T 类通用对话框交给 handle，再按确定（对话框还没准备好时下次再按）
        /// </summary>
        protected void OnDialog<T>(Action<T> handle) where T : CommonDialog
        {
            OnForm(f =>
            {
                // The common dialog must show as a form whose type is named DialogForm and whose
                // owner field holds the CommonDialog; the control field names used here and in
                // OnFileDialog must match that implementation.
                T dialog = f.GetType().Name == "DialogForm" ? Get<object>(f, "owner") as T : null;
                if (dialog != null)
                {
                    handle(dialog);
                    Get<Button>(dialog, dialog is FileDialog ? "openSaveButton" : "okButton").PerformClick();
                }
                // Returns true only after the dialog form has gone, so if the OK click did not
                // close it, the next tick runs handle and clicks again.
                return dialog != null && !f.Visible;
            });
        }

        /// <summary>
        /// 另存或打开对话框里填上文件名
        /// </summary>
        protected void OnFileDialog(string file)
        {
            OnDialog<FileDialog>(d => Get<ComboBox>(d, "fileNameComboBox").Text = file);
        }

        /// <summary>
        /// 取对象（含基类）的字段，私有的也取
        /// </summary>
        protected static T Get<T>(object o, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class; a field of another type makes the cast throw.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null)
                {
                    return (T)fi.GetValue(o);
                }
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>
        /// 点一下窗体上的按钮或菜单项
        /// </summary>
        protected static void Click(object o, string name)
        {
            // Anything that is neither a ToolStripItem nor a Button fails the cast.
            object item = Get<object>(o, name);
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else
            {
                ((Button)item).PerformClick();
            }
        }

        protected static Frm_Title ShowTitle(bool yulan)
        {
            Frm_Title frm = new Frm_Title();
            frm.bool_yulan = yulan;
            frm.Show();
            return frm;
        }

        /// <summary>
        /// 数据库里代表队的得分
        /// </summary>
        protected static double Score(string name)
        {
            // First throws when no team has that name.
            return Convert.ToDouble(Db.getDataTable("select 名称,得分 from 代表队信息").Rows.Cast<System.Data.DataRow>().First(r => r["名称"].ToString() == name)["得分"]);
        }
    }
}
