/*
 * A toolbar with a per-row count text box. Every text change is forwarded as UserControlTextChange
 * with the text box as sender. The text is neither parsed nor checked here, so listeners must cope
 * with empty or non-numeric input.
 */
using System;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 预览时的排版工具条：每行显示几个代表队
    /// </summary>
    public partial class UserToolTar : UserControl
    {
        public delegate void BtnClickHandle(object sender, EventArgs e);

        /// <summary>
        /// 每行个数改变
        /// </summary>
        public event BtnClickHandle UserControlTextChange;

        public UserToolTar()
        {
            InitializeComponent();
        }

        private void txt_geshu_TextChanged(object sender, EventArgs e)
        {
            if (UserControlTextChange != null)
            {
                UserControlTextChange(sender, e);
            }
        }
    }
}
