/*
 * Checks the rules the features rest on, mostly through a running answering session: packets go in
 * with Send, and Log reads the data table back in arrival order. The remaining tests call the
 * numbering, settings and bar chart code directly.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using MyProject;
using Xunit;

namespace InteractiveAnsweringSystem.Tests
{
    /// <summary>
    /// 这些功能所依赖的规则：答题数据的分类、计分、编号、设置和柱形图
    /// </summary>
    public class RuleTests : UiTest
    {
        private Frm_Title StartSession()
        {
            Frm_Title frm = ShowTitle(false);
            frm.btn_start_Click(null, EventArgs.Empty);
            return frm;
        }

        /// <summary>
        /// Waits for exactly count log rows, then returns each as 状态/备注/答案 in 序号 order.
        /// </summary>
        private static string[] Log(int count)
        {
            Assert.True(Pump(() => Db.getDataTable("select * from data").Rows.Count == count));
            return Db.getDataTable("select 状态,备注,答案 from data order by 序号").Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray();
        }

        [Fact]
        public void ProcessDel_SortsPacketsByCardKeyAndQuestion()
        {
            Frm_Title frm = StartSession();
            // The last two characters of a key are the question number and the rest is the answer.
            // 01 is too short and is logged whole; AZZ has no number; 9 is past the three
            // questions. 999 A09 shows the range check comes before the card lookup, 999 A01 finds
            // no team, and FF C03 gives 三队 4.
            Send("FF", "01");
            Send("FF", "AZZ");
            Send("FF", "A09");
            Send("999", "A09");
            Send("999", "A01");
            Send("FF", "C03");
            Assert.Equal(new[]
            {
                "无效数据/数据长度小于或等于题目序号长度/01",
                "无效数据/题目序号不是有效的数字/A",
                "无效数据/题目序号超出题目范围/A",
                "无效数据/题目序号超出题目范围/A",
                "非法数据/没有找到持有该卡片的考生/A",
                "有效数据/OK/C"
            }, Log(6));
            Assert.True(Pump(() => frm.list[2].tb_score.Text == "4"));
        }

        [Fact]
        public void ProcessDel_ChangedAnswerTakesScoreBackAndGivesItAgain()
        {
            Frm_Title frm = StartSession();
            // Changing A to B takes the 2 points back and leaves one log row marked 修改答案;
            // answering A again restores 2, and the bar still counts one answer.
            Send("1A2B", "A01");
            Assert.True(Pump(() => Score("一队") == 2));
            Send("1A2B", "B01");
            Assert.True(Pump(() => Score("一队") == 0));
            Assert.Equal(new[] { "有效数据/修改答案/B" }, Log(1));
            Send("1A2B", "A01");
            Assert.True(Pump(() => Score("一队") == 2));
            Assert.Equal("2", frm.list[0].tb_score.Text);
            Assert.Equal(1, frm.list[0].bar.Value);
        }

        [Fact]
        public void ProcessDel_MultipleChoiceSubsetGetsHalf()
        {
            Frm_Title frm = StartSession();
            // Question 2 expects AB, worth 2: A alone is a subset and gets half, 1; BA gets the
            // full 2 whatever the order; AC has a wrong letter and gets 0.
            Send("1A2B", "A02");
            Send("1234", "BA02");
            Send("FF", "AC02");
            Log(3);
            Assert.True(Pump(() => frm.list[0].tb_score.Text == "1" && frm.list[1].tb_score.Text == "2"));
            Assert.Equal(new[] { 1.0, 2.0, 0.0 }, new[] { Score("一队"), Score("二队"), Score("三队") });
        }

        [Fact]
        public void GetAutocoding_IsLargestNumberPlusOne()
        {
            // Values are compared as numbers: with 2 and 10 present the result is 11, where text
            // order would pick 2.
            Assert.Equal("1", Db.GetAutocoding("Data", "组别"));
            Db.getsqlcom("insert into data (组别) values (?)", "2");
            Db.getsqlcom("insert into data (组别) values (?)", "10");
            Assert.Equal("11", Db.GetAutocoding("Data", "组别"));
        }

        [Fact]
        public void Settings_MissingGiveDefaultWrittenComeBack()
        {
            // Missing keys give the parsed default; a key written twice keeps the later value, and
            // a colour stored as HTML text reads back with the same ARGB.
            Assert.Equal(5, Class_Function.ReadIniInt("学生答题卡", "每行个数", "5"));
            Assert.Equal(Color.Gold, Class_Function.ReadIniColor("排名", "表格背景颜色", "Gold"));
            Class_Function.WriteIni("学生答题卡", "每行个数", "3");
            Class_Function.WriteIni("系统设置", "是否计时", "False");
            Class_Function.WriteIni("学生答题卡", "每行个数", "4");
            Class_Function.WriteIni("排名", "表格背景颜色", ColorTranslator.ToHtml(Color.FromArgb(1, 2, 3)));
            Assert.Equal(4, Class_Function.ReadIniInt("学生答题卡", "每行个数", "5"));
            Assert.False(Class_Function.ReadIniBool("系统设置", "是否计时", "True"));
            Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), Class_Function.ReadIniColor("排名", "表格背景颜色", "Gold").ToArgb());
            Assert.Equal(14, Class_Function.ReadIniFont("排名", "表格头字体", "微软雅黑, 14pt, style=Bold").Size);
        }

        [Fact]
        public void BarChart_SmallAreaDrawsOnlyTheMessage()
        {
            // On a 69-pixel-wide image only the top 20 rows may hold drawing; any non-white pixel
            // below them counts as a bar.
            Bitmap img = (Bitmap)MakeBar.GetBarChart("寿命", 69, 200, "A1", 1000, 500);
            bool bar = false;
            for (int x = 0; x < img.Width; x++)
            {
                for (int y = 20; y < img.Height; y++)
                {
                    bar |= img.GetPixel(x, y).ToArgb() != Color.White.ToArgb();
                }
            }
            Assert.False(bar);
        }
    }
}
