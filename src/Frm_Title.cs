/*
 * Runs a timed answering session for teams whose members answer with cards read through a USB
 * receiver. Load reads the question bank and the team table, then builds one Control_Score per
 * team and lays them out in a grid. The start button opens the receiver, registers ProcessDel as
 * its callback and starts the countdown. ProcessDel decodes each JSON packet into a card ID, an
 * answer and a question number, logs the answer, and calls the team card's score methods for full
 * or half credit. Stopping, by the button or when the countdown runs out, closes the device and
 * writes the session's in-memory log to an .xls file; listshuju, dataxuhao and MyModule.ExamNum
 * are reset on each start and shared by all these steps.
 */
using System.Windows.Forms;
using MyProject;
using System.IO.Ports;
using WMPLib;
using System.Data;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using Aspose.Cells;
using System.Media;
using System.Text.RegularExpressions;
using System;
using System.Linq;
using RegClass;
using System.Drawing;
namespace InteractiveAnsweringSystem
{
    public partial class Frm_Title :  Paway.Windows.Forms._360Form
    {
        /// <summary>
        /// Database helper used for every query and command in this form.
        /// </summary>
        MyModule MyMc = new MyModule();

        /// <summary>
        /// Countdown length in minutes. It is overwritten from the 系统设置/时间 ini value when timing is
        /// on, and the display starts at this value followed by ":00".
        /// </summary>
        private int int_time = 30;

        /// <summary>
        /// Media player that is stopped when the countdown runs out.
        /// </summary>
        WindowsMediaPlayer Wmp = new WindowsMediaPlayer();

        public Frm_Title()
        {
            InitializeComponent();
        }
        //标签列表
        public List<Control_Score> list;

        //排几个一行
        private int pergeshu;
        private bool _bool_yulan;
        /// <summary>
        /// Turning this on shows the toolbar that sets how many cards go in a row, publishes that
        /// toolbar as MyModule.toolbar and centres the form. Turning it off only hides the toolbar.
        /// </summary>
        public bool bool_yulan
        {
            set
            {
                _bool_yulan = value;
                if (value)
                {
                    this.userToolTar1.Visible = true;
                    MyModule.toolbar = this.userToolTar1;
                    StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    this.userToolTar1.Visible = false;
                }
            }
            get
            {
                return _bool_yulan;
            }
        }

        /// <summary>
        /// 是否可以答题
        /// </summary>
        public bool bool_respond;

        //答题器是否在线
        public bool bool_datiqi;

        public bool bool_respondtime;

        //答题方式
        public int int_respondstyle;

        //前台显示代表队时使用的变量
        public string str1;
        public string str2;

        //当前代表队所属的环节
        public string str_huanjiename;
        public string str_childhuanjiename;

        /// <summary>
        /// Builds the team cards once. dt_timu must be loaded before the loop, because each card's
        /// progress bar maximum is the number of questions.
        /// </summary>
        private void Frm_Title_Load(object sender, EventArgs e)
        {
            bool_datiqi = true;  
            // Uses the value held before the ini read further down; after that read, visibility is
            // set again.
            ct_time.Visible = MyModule.bool_time;
            dt_timu = MyMc.getDataTable("select * from 题库 order by 序号");//这里使用序号作为排序字段，所以要确保导进去的时候，序号是有的      

            DataTable dt = MyMc.getDataTable("select * from 代表队信息  order by id");

            //先把控件准备好，但是还不填充内容
            Control_Score co;

            // Layout descriptors from Class_Function. The Size arguments and the string codes are
            // passed through as they stand, and img_daibiao's loc is recomputed for each card.
            LocSizeImg img_daibiao = Class_Function.GetLocSizeImg(this.Tag.ToString() + "代表队", str1 + str2 + "代表队", "20",new Size(128,86));
            LocSizeImg img_name = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
            LocSizeImg img_score = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
            LocSizeImg img_kh = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);
    

            int left = 0;
            int top = 0;
            // Top-left origin of the card grid, read from the same ini section as the card layout.
            // It is 0 when the value is absent.
            left = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "left", str1 + str2 + "代表队", 0);
            top = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "top", str1 + str2 + "代表队", 0);

            list = new List<Control_Score>();


            // Cards per row. The toolbar textbox mirrors this value so it can be changed later.
            pergeshu = Class_Function.ReadIniInt("学生答题卡", "每行个数", "5");
            userToolTar1.txt_geshu.Text = pergeshu.ToString();
            // i starts at 1, so (i-1) gives a zero-based column and row. Rows of dt keep their id
            // order, so the card order follows team id.
            for (int i = 1; i <= dt.Rows.Count; i++)
            {
                co = new Control_Score(dt.Rows[i - 1], i + 1);

                co.biaoshi = this.Tag.ToString();

                co.bar.Maximum = dt_timu.Rows.Count;
                // Cards step by their size minus 3, so neighbours overlap by 3 pixels. For
                // example, with 5 per row and a 128×86 size, card i=7 lands in column 1, row 1, at
                // (left+125, top+83).
                img_daibiao.loc = new Point(left + (img_daibiao.size.Width - 3) * ((i - 1) % pergeshu), top + (img_daibiao.size.Height - 3) * ((i - 1) / pergeshu));
                co.panel1.Visible = MyModule.bool_showscore;
                co.FormatFont(img_daibiao, img_name, img_score, img_kh);
                // Every card's button goes to controlbtnclick, which finds the card from the
                // clicked control's ancestors.
                co.UserControlBtnClicked += new Control_Score.BtnClickHandle(controlbtnclick);
                list.Add(co);
                this.Controls.Add(co);
                // Puts the card above the time and question labels added in InitializeComponent.
                co.BringToFront();
            }




            // The timing switch is reread from the ini (default True) and stored in MyModule, so
            // other code sees the same setting.
            MyModule.bool_time = Class_Function.ReadIniBool("系统设置", "是否计时", "True");
            this.ct_time.Visible = MyModule.bool_time;
            if (MyModule.bool_time)
            {
                int_time = Class_Function.ReadIniInt("系统设置", "时间", "30");
                LocSizeImg img_time = Class_Function.GetLocSizeImg("时间", "时间" + str1 + str2, "9", ct_time);
                ct_time.Format(img_time);
                // For example, 30 minutes shows "30:00", and 5 minutes is padded to "05:00".
                ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
            }

            // Question label layout, read from an ini entry keyed by "题目" plus str1+str2.
            LocSizeImg img_timu = Class_Function.GetLocSizeImg("题目", "题目" + str1 + str2, "2", ct_timu);
            ct_timu.Format(img_timu);
        }

        /// <summary>
        /// Shows one team's answer history. The sender sits three parents below its Control_Score,
        /// so this cast depends on that nesting inside the card.
        /// </summary>
        private void controlbtnclick(object sender, EventArgs e)
        {
            Control co = (Control) sender;
            Control_Score sc = (Control_Score) co.Parent.Parent.Parent;
            // A card with no card numbers assigned has nothing to look up.
            if (string.IsNullOrEmpty(sc.str_biaoshi))
            {
                return;
            }
            // One Frm_Rank instance is created and reused through PublicVar, both for this history
            // view and for the ranking view.
            if (PublicVar.Frm_result == null)
            {
                PublicVar.Frm_result = new Frm_Rank();
            }
            // Lists answers whose 标识 equals the card text minus its last two characters and whose
            // 备注 is OK or 修改答案. Each answer is joined with the bank so the correct answer shows
            // beside it.
            PublicVar.Frm_result.strsql= "select a.题目序号,a.答案 as 考生答案,b.答案 as 正确答案 from data as a  inner join 题库 as b on a.题目序号=b.序号 where  (a.标识='" + SqlText(sc.str_biaoshi.Remove(sc.str_biaoshi.Length - 2)) + "' and (a.备注='修改答案' or a.备注='OK')) order by a.题目序号";
            PublicVar.Frm_result.ShowDialog();

        }

        /// <summary>
        /// Counts down one second per tick (Interval 1000). Start sets feng to minutes−1 and miao
        /// to 60, so with 30 minutes the first tick shows 29:59. When miao drops to −1 it wraps to
        /// 59 and feng loses a minute. After 00:00, the next tick drives feng to −1, so 30 minutes
        /// last 1801 ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            miao--;

            if (miao == -1)
            {
                this.miao = 59;
                this.feng--;
                // Time is up. The timer is stopped first, then btn_start_Click runs while the
                // button still reads 停止答题, so it takes the stop branch and saves the log.
                if (this.feng == -1)
                {
                    this.timer1.Enabled = false;
                    new System.Media.SoundPlayer(InteractiveAnsweringSystem.Properties.Resources.时间到).Play();
                    Wmp.controls.stop();
                    btn_start_Click(sender, e);
                    return;
                }
            }
            this.ct_time.Str_name = this.feng.ToString().PadLeft(2, '0') + ":" + this.miao.ToString().PadLeft(2, '0'); 
        }


        /// <summary>
        /// Minutes and seconds left. In this form they change only in the start branch and in
        /// timer1_Tick.
        /// </summary>
        public  double feng;
        public double miao;

        /// <summary>
        /// Question bank in 序号 order. Row xuhao−1 is question xuhao, and its 答案 and 题目 columns are
        /// read as the answer and the score value.
        /// </summary>
        public DataTable dt_timu;

        /// <summary>
        /// Keeps a reference to the delegate handed to SWHid_SetCallbackAddrWithJsonNoSort, so the
        /// registered callback stays referenced while it is in use.
        /// </summary>
        public static SWHidApi.CallbackDelegate dati_delegate;
        //开始答题
        public void btn_start_Click(object sender, EventArgs e)
        {
            // The button text also serves as the session state: 开始答题 starts a session, and any
            // other text stops it.
            if (btn_start.Text == "开始答题")
            {
                // A session needs at least one question, because answers are checked by row index
                // into dt_timu.
                if (dt_timu == null || dt_timu.Rows.Count <= 0)
                {
                    Paway.Windows.Forms.Frm_msg.show("提示！", "题库中没有任何题库，请添加后再试！", 1);
                    return;
                }

                // Buffer that the device writes its system info into. If that read fails, the
                // device is closed again and the session does not start.
                byte[] pInfo = new byte[256];
                // With no receiver attached, the session still starts and the timer runs, but no
                // callback is registered, so no answers arrive.
                int count = SWHidApi.SWHid_GetUsbCount();
                if (count > 0)
                {
                    if (SWHidApi.SWHid_OpenDevice(0))
                    {
                        if (!SWHidApi.SWHid_GetDeviceSystemInfo(pInfo))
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
                    // The receive thread and callback are registered only once the receiver is
                    // open; if opening or querying it failed above, the session does not start.
                    SWHidApi.SWHid_InitCallBack();
                    SWHidApi.SWHid_StartRecvThread();
                    dati_delegate = ProcessDel;
                    SWHidApi.SWHid_SetCallbackAddrWithJsonNoSort(dati_delegate);
                }
                // Each session starts a fresh log and numbering. Earlier rows stay in the database
                // under their own 组别.
                listshuju = new List<DataList>();
                dataxuhao = 0;
                // Group code that tags every row this session writes and also names the saved
                // file.
                MyModule.ExamNum = MyMc.GetAutocoding("Data", "组别");
                if (MyModule.bool_time)
                {
                    // feng and miao start one minute below the setting, with 60 seconds, so the
                    // first tick reads (minutes−1):59 while the label starts at minutes:00.
                    feng = (int_time - 1);
                    miao = 60;
                    ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
                    timer1.Enabled = true;
                }
                btn_start.Text = "停止答题";
            }
            else
            {
                // Stopping halts the countdown and closes the receiver, then exports listshuju.
                timer1.Enabled = false;
                btn_start.Text = "开始答题";
                SWHidApi.SWHid_CloseDevice();
                //开始显示成绩
                Workbook wk = new Workbook();

               // Row 0 holds the headers. Each logged entry goes to row i+1 in the order it was
               // added, including invalid and changed answers.
               Worksheet sheet = wk.Worksheets[0];
                Style stl_title = wk.CreateStyle();
                stl_title.ForegroundColor = System.Drawing.Color.FromArgb(199,214,157);
                stl_title.HorizontalAlignment = TextAlignmentType.Center;
                stl_title.Pattern = BackgroundType.Solid;
                sheet.Cells[0,0].PutValue("序号");
                sheet.Cells[0, 1].PutValue("时间");
                sheet.Cells[0, 2].PutValue("姓名");
                sheet.Cells[0, 3].PutValue("答题卡编号");
                sheet.Cells[0, 4].PutValue("数据状态");
                sheet.Cells[0, 5].PutValue("题目序号");
                sheet.Cells[0, 6].PutValue("答案");
                sheet.Cells[0, 7].PutValue("备注");
                for (int i = 0; i < listshuju.Count; i++)
                {
                    sheet.Cells[i + 1, 0].PutValue(listshuju[i].xuhao);
                    sheet.Cells[i + 1, 1].PutValue(listshuju[i].time);
                    sheet.Cells[i + 1, 2].PutValue(listshuju[i].name);
                    sheet.Cells[i + 1, 3].PutValue(listshuju[i].biaoshi);
                    sheet.Cells[i + 1, 4].PutValue(listshuju[i].state);
                    sheet.Cells[i + 1, 5].PutValue(listshuju[i].timuxuhao);
                    sheet.Cells[i + 1, 6].PutValue(listshuju[i].daan);
                    sheet.Cells[i + 1, 7].PutValue(listshuju[i].beizhu);

                }
                // The header style is applied to the first header cell.
                sheet.Cells[0, 0].SetStyle(stl_title);
                // The file name joins the group code and the stop time, down to ten-thousandths of
                // a second, under 答题数据 beside the program.
                wk.Save(System.Windows.Forms.Application.StartupPath + "\\答题数据\\" + MyModule.ExamNum + "：" + String.Format("{0:yyyy-MM-dd-HH-mm-ss-ffff}", DateTime.Now) + ".xls");
            }
        }

        //把题号中的字母转换为数字
        string chulixuhao(string str)
        {
            // Letters A–F map to 1–6, and V, X and W map to 7, 8 and 9; other characters stay as
            // they are. For example, "A3" becomes "13" and "05" stays "05".
            str = str.Replace('A', '1');
            str = str.Replace('B', '2');
            str = str.Replace('C', '3');
            str = str.Replace('D', '4');
            str = str.Replace('E', '5');
            str = str.Replace('F', '6');
            str = str.Replace('V', '7');
            str = str.Replace('X', '8');
            str = str.Replace('W', '9');
            return str;
        }

        //SQL字符串中的单引号转义
        private static string SqlText(string str)
        {
            // Doubles single quotes so values can sit inside '…' literals in the hand-built SQL. A
            // null input is returned as null.
            return str == null ? null : str.Replace("'", "''");
        }

        /// <summary>
        /// Running number of answers in the session. It is raised once for each answer in a packet,
        /// before that answer is logged.
        /// </summary>
        int dataxuhao;
        /// <summary>
        /// In-memory log of every answer in this session, valid or not. It is used to find a card's
        /// earlier answers and to write the export.
        /// </summary>
        List<DataList> listshuju;
        /// <summary>
        /// Last entry built by DealData or by the answer-change branch of ProcessDel.
        /// </summary>
        DataList data;
        /// <summary>
        /// Logs one answer twice: to listshuju and as a new row of the data table. Both are tagged
        /// with the session's group and the current dataxuhao.
        /// </summary>
        private void DealData(string _str_biaoshi, string _str_name, string _str_key, string _state, string _beizhu, string _timuxuhao)
        {
            int int_timuxuhao=0;
            // A question number that is not an integer, including the empty string passed for
            // too-short data, is stored as 0.
            int.TryParse(_timuxuhao, out int_timuxuhao);

            data = new DataList() { xuhao = dataxuhao, time = DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString(), state = _state, biaoshi = _str_biaoshi, name = _str_name, daan = _str_key, beizhu = _beizhu,timuxuhao = int_timuxuhao.ToString() };                       
  
            listshuju.Add(data);
            //保存到数据库
            string sql = @" insert into data (组别,序号,时间,姓名,标识,状态,备注,题目序号,答案) values ('"+MyModule.ExamNum+"',"+dataxuhao+",'" + DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString() + "','" + SqlText(_str_name) + "','" + SqlText(_str_biaoshi) + "','" + SqlText(_state) + "','" + SqlText(_beizhu) + "',"+int_timuxuhao+",'" + SqlText(_str_key) + "')";
            MyMc.getsqlcom(sql);
        }

        //处理答题器发过来的数据
        public  void ProcessDel(int msg, int param1, string param2)
        { 

            // msg 1 is ignored. Only msg 2 carries answers, as JSON with an AnswerKey list.
            if(msg == 1)
            {
                return;
            }

            if(msg == 2)
            {
                try
                {
                    string str_biaoshi = "";
                    string name = "";
                    int xuhao = 0;

                    // The last wei (2) characters of each key are the question number; the rest is
                    // the answer.
                    int wei = 2;
                    JavaScriptSerializer jss = new JavaScriptSerializer();
                    ToJsonMy3 tojson = jss.Deserialize<ToJsonMy3>(param2);
                    //把十六进制的卡片ID转换为十进制
                    for (int j = 0; j < tojson.AnswerKey.Count; j++)
                    {                    
                        //当前序号加一，一个数据包里的每个答案各有一个序号
                        dataxuhao = dataxuhao + 1;

                        // Card IDs arrive in hex and are compared in decimal; for example, "1A"
                        // becomes "26".
                        str_biaoshi = Convert.ToInt64(tojson.AnswerKey[j].ID, 16).ToString();
                        var key = tojson.AnswerKey[j].Key; 
                        // Matched against each card number of str_biaoshi, one a line, so a card
                        // whose number is only a part of another's is not taken for it.
                        Control_Score info = list.Find(s => s.str_biaoshi.Split('\r', '\n').Contains(str_biaoshi));
                        if (info != null) //如果不为空就找到
                        {
                            name = info.Str_name;
                        }
                        else
                        {
                            name = "";
                        }
                        // For example, "B" or "05" has no answer part, so it is logged as invalid
                        // with question 0.
                        if (key.Length <= wei)
                        {
                            DealData(str_biaoshi, name, key, "无效数据", "数据长度小于或等于题目序号长度","");
                            continue;
                        }

                        // For key "BA05", the tail "05" gives question 5 and the answer part "BA".
                        // For "BAA3", the tail becomes "13" through chulixuhao.
                        if (!int.TryParse(chulixuhao(key.Substring(key.Length - wei, wei)), out xuhao))
                        {
                            DealData(str_biaoshi, name, key.Substring(0, key.Length - wei), "无效数据", "题目序号不是有效的数字", key.Substring(key.Length - wei, wei));
                            continue;
                        }
                        key = key.Substring(0, key.Length - wei);
                        // The range is checked before the card holder, so a bad number is logged
                        // as invalid even for an unknown card.
                        if (xuhao > dt_timu.Rows.Count || xuhao < 1)
                        {
                            DealData(str_biaoshi, name, key, "无效数据", "题目序号超出题目范围", xuhao.ToString());
                            continue;
                        }

                        // Unknown cards are logged only after their question number has been found
                        // valid.
                        if (info == null)
                        {

                            DealData(str_biaoshi, name, key, "非法数据", "没有找到持有该卡片的考生", xuhao.ToString());
                            continue;
                        }

                        //获取分值信息
                        if (!double.TryParse(dt_timu.Rows[xuhao - 1]["题目"].ToString(), out MyModule.dou_fz))
                        {
                            MyModule.dou_fz = 2;
                        }

                        // Latest earlier log entry of this card for this question. When one
                        // exists, this answer is a change rather than a first answer.
                        DataList dl = listshuju.FindLast(s => s.biaoshi.Equals(str_biaoshi)&&s.timuxuhao.Equals(xuhao.ToString()));

                        // The answer letters are sorted, so "BA" and "AB" both become "AB".
                        char[] c1 = key.ToCharArray();
                        Array.Sort(c1);
                        key = null;
                        foreach (char i in c1)
                        {
                            key += i;
                        }
                        bool bool_xuanze = false;
                        string str_value = dt_timu.Rows[xuhao - 1]["答案"].ToString();
                        // A correct answer containing two or more letters A–F in a row, half- or
                        // full-width, marks a multi-choice question.
                        Match match = Regex.Match(str_value, @"[ABCDEFＡＢＣＤＥＦ]{2,}");
                        if (match.Success)
                        {
                            // An answer that differs but uses only letters found in the correct
                            // answer earns half credit. For example, with a value of 2 and answer
                            // "ABC", sending "AC" halves dou_fz to 1 and sets bool_xuanze.
                            if (key != str_value)
                            {
                                if (DealChoice(str_value, key))//如果是选择题的话，这样就是没问题了
                                {
                                    bool_xuanze = true;
                                    MyModule.dou_fz = MyModule.dou_fz / 2;
                                }
                            }
                            else
                            {
                                bool_xuanze = true;
                            }
                        }



                        //如果序号存在
                        if (dl != null)
                        {
                            //先修改
                            data = new DataList() { xuhao = dataxuhao, time = DateTime.Now.ToString() + ":" + DateTime.Now.Millisecond.ToString(), state = "有效数据", biaoshi = str_biaoshi, name = name, daan = key, beizhu = "修改答案",timuxuhao = xuhao.ToString()};

                            // The change is logged as a new entry instead of replacing the earlier
                            // one, so FindLast picks it up for the next change.
                            listshuju.Add(data);

                            //保存到数据库
                            string sql = " update Data set  答案='{0}', 时间='{1}',备注='{2}' where 组别 ='" + MyModule.ExamNum + "' and 标识='" + SqlText(dl.biaoshi) + "'  and 题目序号=" + xuhao;
                            sql = string.Format(sql, SqlText(key),data.time , "修改答案");
                            MyMc.getsqlcom(sql);

                            //修改后检查对错
                            if (!match.Success)
                            {
                                 // Single answers: jiafeng is called when a wrong old answer
                                 // becomes right, and jianfeng when a right old answer becomes
                                 // wrong. Right-to-right and wrong-to-wrong changes call neither.
                                 if (key == dt_timu.Rows[xuhao - 1]["答案"].ToString())
                                {
                                    //如果已经是正确，那么就不额外加分数了，保持原来的分数，由于之前已经扣了分，所以要再加回来
                                    if (dl.daan != key)
                                    {
                                        if (info.Lb_Name.InvokeRequired)
                                        {
                                            // Score calls are sent to the form's thread through
                                            // Invoke when the control reports InvokeRequired.
                                            this.Invoke(new Action(() =>{  info.jiafeng();}));
                                        }
                                    }
                                }
                                else if (dl.daan == dt_timu.Rows[xuhao - 1]["答案"].ToString())
                                {
                                    //如果之前已经正确了，那现在变成错误，则之前的分数要扣回来，减了2分
                                    if (info.Lb_Name.InvokeRequired)
                                    {
                                        this.Invoke(new Action(() => { info.jianfeng(); }));
                                    }
                                }


                            }
                            else
                            {

                                // The new answer matches nothing. jianfeng is called with dou_fz
                                // at full value if the old answer was exact, or with dou_fz halved
                                // if the old answer was a partial match.
                                if (!bool_xuanze)
                                {
                                    if (dl.daan == dt_timu.Rows[xuhao - 1]["答案"].ToString())
                                    {
                                        //20150510如果是选择题，而且只做对一个的情况下
                                        //如果之前是正确的，则这时候应该是减1分，但是减2分也可以，遵循宁严勿松的原则
                                        if (info.Lb_Name.InvokeRequired)
                                        {
                                            this.Invoke(new Action(() => { info.jianfeng(); }));
                                        }
                                    }
                                    else if (DealChoice(dt_timu.Rows[xuhao - 1]["答案"].ToString(), dl.daan))//如果是选择题的话，这样就是没问题了
                                    {
                                        MyModule.dou_fz = MyModule.dou_fz / 2;
                                        if (info.Lb_Name.InvokeRequired)
                                        {
                                            this.Invoke(new Action(() => { info.jianfeng(); }));
                                        }
                                    }
                                }
                                else//如果是多选
                                {
                                    // The new answer is exact after a non-exact old one. If the
                                    // old answer was partial, dou_fz is halved before jiafeng;
                                    // otherwise jiafeng runs with the full value.
                                    if (key == str_value && dl.daan != dt_timu.Rows[xuhao - 1]["答案"].ToString())
                                    {
                                        if (DealChoice(dt_timu.Rows[xuhao - 1]["答案"].ToString(), dl.daan))//如果是选择题的话，这样就是没问题了
                                        {
                                            MyModule.dou_fz = MyModule.dou_fz / 2;
                                        }
                                        if (info.Lb_Name.InvokeRequired)
                                        {
                                            this.Invoke(new Action(() => { info.jiafeng(); }));
                                        }
                                    }
                                    // The new answer is partial, with dou_fz already halved.
                                    // jianfeng is called when the old answer was exact, and
                                    // jiafeng when the old one matched nothing; an old partial
                                    // answer leads to neither.
                                    if (key != str_value)
                                    {
                                        if (DealChoice(str_value, key))//如果是选择题的话，我们给一半的分数
                                        {
                                            if (dt_timu.Rows[xuhao - 1]["答案"].ToString() == dl.daan)
                                            {
                                                if (info.Lb_Name.InvokeRequired)
                                                {
                                                    this.Invoke(new Action(() => { info.jianfeng(); }));
                                                }
                                            }
                                            if (dt_timu.Rows[xuhao - 1]["答案"].ToString() != dl.daan)
                                            {
                                                if (!DealChoice(dt_timu.Rows[xuhao - 1]["答案"].ToString(), dl.daan))
                                                {
                                                    if (info.Lb_Name.InvokeRequired)
                                                    {
                                                        this.Invoke(new Action(() => { info.jiafeng(); }));
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }


                        }
                        else
                        {
                            // This is the card's first answer to this question. It is logged as
                            // OK, and the card's progress bar moves on by one, capped at its
                            // maximum of the question count.
                            DealData(str_biaoshi, name, key, "有效数据", "OK",xuhao.ToString()); 

                            if (info.bar.InvokeRequired)
                            {
                                this.Invoke(new Action(()=> { if ( info.bar.Maximum >= info.bar.Value + 1) { info.bar.Value += 1; }}));
                            }
                            

                            // jiafeng runs with the full value for an exact match, or with dou_fz
                            // halved above for a partial multi-choice match.
                            if (key == dt_timu.Rows[xuhao - 1]["答案"].ToString() || bool_xuanze)
                            {
                                if (info.Lb_Name.InvokeRequired)
                                {
                                    this.Invoke(new Action(() => { info.jiafeng(); }));
                                }
                            }

                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any error shows a message and skips the rest of this packet's answers.
                    // Entries already handled stay logged.
                    Paway.Windows.Forms.Frm_msg.show("提示！", ex.Message, 1);
                }
            }


        }

        //20150510处理选择题完全正确但是会输出两个选择题个数的情况
        private bool DealChoice(string str1,string str2)
        {
            // Returns true when every character of str2 occurs in str1. For example, ("ABC","AC")
            // and ("AB","AA") are true, ("ABC","AD") is false, and an empty str2 is true.
            foreach (char ch in str2)
            {
                if (!str1.Contains(ch.ToString()))
                {
                    return false;
                }
            }
            return true;
        }

        #region 把前台界面的位置设置好
        /// <summary>
        /// Reapplies layout and fonts from the ini to the existing cards. The step here is size
        /// plus pergeshu, where load uses size minus 3, so with 5 per row and a 128 width the cards
        /// sit 133 pixels apart.
        /// </summary>
        private void 刷新界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LocSizeImg img_daibiao = Class_Function.GetLocSizeImg(this.Tag.ToString() + "代表队", str1 + str2 + "代表队", "19",new Size(128, 86));
            LocSizeImg img_name = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
            LocSizeImg img_score = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
            LocSizeImg img_kh = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);


            int left = 0;
            int top = 0;
            left = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "left", str1 + str2 + "代表队",0);
            top = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "top", str1 + str2 + "代表队", 0);
            for (int i = 1; i <= list.Count; i++)
            {
                img_daibiao.loc = new Point(left + (img_daibiao.size.Width + pergeshu) * ((i - 1) % pergeshu), top + (img_daibiao.size.Height + pergeshu) * ((i - 1) / pergeshu));
                list[i - 1].FormatFont(img_daibiao, img_name, img_score, img_kh);
            }
        }

        #endregion

        /// <summary>
        /// Closes the receiver when the form closes, whether or not a session was running.
        /// </summary>
        private void Frm_Title_FormClosed(object sender, FormClosedEventArgs e)
        {
            SWHidApi.SWHid_CloseDevice();
        }

        /// <summary>
        /// Takes the row count from the toolbar and ignores text that is not a positive integer. It
        /// moves the cards with the same step as the refresh and saves the count to the ini for the
        /// next load.
        /// </summary>
        private void userToolTar1_UserControlTextChange(object sender, EventArgs e)
        {
            //排几个一行
            int geshu;
            if (!int.TryParse(userToolTar1.txt_geshu.Text, out geshu) || geshu <= 0)
            {
                return;
            }
            pergeshu = geshu;
            LocSizeImg img_daibiao = Class_Function.GetLocSizeImg(this.Tag.ToString() + "代表队", str1 + str2 + "代表队", "19",new Size(128, 86));
            int left = 0;
            int top = 0;
            left = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "left", str1 + str2 + "代表队", 0);
            top = Class_Function.ReadIniInt(this.Tag.ToString() + "代表队", "top", str1 + str2 + "代表队", 0);
            for (int i = 1; i <= list.Count; i++)
            {
                // Only positions change here; sizes and fonts stay as they were last formatted.
                list[i - 1].Location = new Point(left + (img_daibiao.size.Width + pergeshu) * ((i - 1) % pergeshu), top + (img_daibiao.size.Height + pergeshu) * ((i - 1) / pergeshu));
            }

            Class_Function.WriteIni("学生答题卡", "每行个数", pergeshu.ToString());
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_rank_Click(object sender, EventArgs e)
        {
            if (PublicVar.Frm_result == null)
            {
                PublicVar.Frm_result = new Frm_Rank();
            }
            // Each team's place is one plus the number of teams with a strictly higher 得分, so ties
            // share a place: scores 10, 8, 8 and 5 rank 1, 2, 2 and 4. Results are ordered by
            // place, then by team id.
            PublicVar.Frm_result.strsql = "select 名次,姓名,成绩 from " +
               " (SELECT e.place AS 名次, d.名称 as 姓名,d.得分 AS 成绩,d.id " +
               " FROM [select a.id,count(b.id)+1 as place from 代表队信息 a left join 代表队信息 b on a.得分 < b.得分 group by a.id]. AS e " +
               "INNER JOIN 代表队信息 AS d ON e.id = d.id order by d.id )  order by 名次,id"; 
            PublicVar.Frm_result.ShowDialog();

        }
    }
}
