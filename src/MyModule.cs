using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Access;

namespace MyProject
{
    /// <summary>
    /// 全局状态和数据库访问
    /// </summary>
    public class MyModule
    {
        /// <summary>
        /// 产品信息，ad 是未注册时首页显示的广告图
        /// </summary>
        public static ProInfo proinfo = new ProInfo();
        /// <summary>
        /// 屏幕大小
        /// </summary>
        public static Size size = Screen.PrimaryScreen.Bounds.Size;
        /// <summary>
        /// 答题界面是否已加载
        /// </summary>
        public static bool bool_isload;
        /// <summary>
        /// 是否已注册
        /// </summary>
        public static bool boolreg;
        /// <summary>
        /// 比赛是否已开始
        /// </summary>
        public static bool bool_start;
        /// <summary>
        /// 代表队是否显示分数
        /// </summary>
        public static bool bool_showscore = true;
        /// <summary>
        /// 是否计时
        /// </summary>
        public static bool bool_time;
        /// <summary>
        /// 预览时的排版工具条
        /// </summary>
        public static UserToolTar toolbar;
        /// <summary>
        /// 本次答题的组别
        /// </summary>
        public static string ExamNum;
        /// <summary>
        /// 当前题目的分值
        /// </summary>
        public static double dou_fz;

        /// <summary>
        /// 查询，返回数据表
        /// </summary>
        public DataTable getDataTable(string sql)
        {
            return AccessDb.GetDataTable(sql);
        }

        /// <summary>
        /// 执行一条语句，canshu 依次填进语句里的 ?
        /// </summary>
        public int getsqlcom(string sql, params object[] canshu)
        {
            return AccessDb.ExecuteNonQuery(sql, canshu);
        }

        /// <summary>
        /// 下一个编号：该列最大的数加一，没有时为 1
        /// </summary>
        public string GetAutocoding(string table, string column)
        {
            int max = 0;
            foreach (DataRow row in getDataTable("select " + column + " from " + table).Rows)
            {
                int bianhao;
                if (int.TryParse(row[0].ToString(), out bianhao) && bianhao > max)
                {
                    max = bianhao;
                }
            }
            return (max + 1).ToString();
        }
    }

    /// <summary>
    /// 产品信息
    /// </summary>
    public class ProInfo
    {
        /// <summary>
        /// 未注册时显示的广告图（空白占位图）
        /// </summary>
        public Image ad = new Bitmap(1, 1);
    }
}
