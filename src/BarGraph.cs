/*
 * Empty transparent user control; its size and look come from designer settings.
 */
using System.Windows.Forms;

namespace InteractiveAnsweringSystem
{
    public partial class BarGraph : UserControl
    {
        public BarGraph()
        {
            InitializeComponent();
        }
    }
}
