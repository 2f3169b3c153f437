namespace InteractiveAnsweringSystem
{
    /// <summary>
    /// 封装应用中全局变量的静态类
    /// </summary>
    class PublicVar
    {
        /// <summary>
        /// 主窗口变量
        /// </summary>
        public static MainForm Frm_main;
        /// <summary>
        /// 主界面(欢迎界面)变量
        /// </summary>
        public static Frm_Home Frm_home;
        /// <summary>
        /// 最终排名界面
        /// </summary>
        public static Frm_Rank Frm_result;
        /// <summary>
        /// 显示题目界面
        /// </summary>
        public static Frm_Title frmtitle;
    }
}
