/*
 * A team tile built from one database row. The constructor reads the id, name, identifier and
 * score, and the score is kept both in a double field and in the read-only text box. jiafeng and
 * jianfeng add or subtract the shared MyModule.dou_fz, and SaveScore updates the field, the
 * display and this row of 代表队信息 in that order. FormatFont lays out the tile and its name, score
 * and answer parts, and clicks on the name label are raised as UserControlBtnClicked.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 一个代表队的方块：名称、分数、答案和答题进度
    /// </summary>
    public partial class Control_Score : UserControl
    {
        public delegate void BtnClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 点击代表队名称
        /// </summary>
        public event BtnClickHandle UserControlBtnClicked;

        /// <summary>
        /// 代表队的标识（答题卡十进制卡号，每个卡号后跟回车换行）
        /// </summary>
        public string str_biaoshi;

        /// <summary>
        /// 所在界面的标记
        /// </summary>
        public string biaoshi;

        /// <summary>
        /// The row's id value as read, passed back unchanged as the update's parameter.
        /// </summary>
        private object id;
        private double dou_score;

        public Control_Score(DataRow row, int xuhao)
        {
            InitializeComponent();
            id = row["id"];
            Str_name = row["名称"].ToString();
            str_biaoshi = row["标识"].ToString();
            // A missing or non-numeric 得分 leaves dou_score at 0, so the tile shows "0".
            double.TryParse(row["得分"].ToString(), out dou_score);
            tb_score.Text = dou_score.ToString();
            TabIndex = xuhao;
        }

        /// <summary>
        /// 代表队名称
        /// </summary>
        public string Str_name
        {
            get { return Lb_Name.Text; }
            set { Lb_Name.Text = value; }
        }

        /// <summary>
        /// 设置方块的位置、大小和各部分的字体、颜色
        /// </summary>
        public void FormatFont(LocSizeImg daibiao, LocSizeImg name, LocSizeImg score, LocSizeImg daan)
        {
            Location = daibiao.loc;
            Size = daibiao.size;
            BackColor = daibiao.backcolor;
            BackgroundImage = daibiao.img;
            // Only the heights of the name and score parts are used. Both panels dock to the top
            // and the bar docks to the bottom, so the answer label fills the rest: a tile of
            // height 86 with 32, 30 and the bar's 8 leaves 16.
            panel_name.Height = name.size.Height;
            Lb_Name.Font = name.font;
            Lb_Name.ForeColor = name.forecolor;
            Lb_Name.BackColor = name.backcolor;
            panel1.Height = score.size.Height;
            tb_score.Font = score.font;
            tb_score.ForeColor = score.forecolor;
            tb_score.BackColor = score.backcolor;
            lb_daan.Font = daan.font;
            lb_daan.ForeColor = daan.forecolor;
            lb_daan.BackColor = daan.backcolor;
        }

        /// <summary>
        /// 加上当前题目的分值
        /// </summary>
        public void jiafeng()
        {
            // Example: a score of 10 with dou_fz 2.5 becomes 12.5.
            SaveScore(dou_score + MyModule.dou_fz);
        }

        /// <summary>
        /// 减去当前题目的分值
        /// </summary>
        public void jianfeng()
        {
            SaveScore(dou_score - MyModule.dou_fz);
        }

        private void SaveScore(double score)
        {
            dou_score = score;
            tb_score.Text = dou_score.ToString();
            // The ? placeholders are filled in order: the new score, then this tile's id.
            new MyModule().getsqlcom("update 代表队信息 set 得分=? where id=?", dou_score, id);
        }

        private void Lb_Name_Click(object sender, EventArgs e)
        {
            if (UserControlBtnClicked != null)
            {
                // The sender passed on is the name label, not this tile.
                UserControlBtnClicked(sender, e);
            }
        }
    }
}
