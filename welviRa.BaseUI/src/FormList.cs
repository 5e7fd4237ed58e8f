/*
 * Base query form that shows a loading notice through IsloadStart before slow work on the UI
 * thread and hides it through IsloadEnd afterwards.
 */
using System.Windows.Forms;

namespace welviRa.BaseUI
{
    /// <summary>
    /// 单据查询界面的基类：上方是查询条件，中间是单据列表（groupBox1），下方左侧是单据明细（groupBox2），右侧是单据信息（panel16）。
    /// 基类不设 AutoScaleMode：由界面设置，使基类的控件和界面改过位置的控件在同一次缩放中按同一比例缩放。
    /// </summary>
    public partial class FormList : Form
    {
        public FormList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示"数据加载中..."提示（pnlIsload），并立即重绘，以便在随后的耗时操作期间可见。
        /// </summary>
        public void IsloadStart()
        {
            pnlIsload.Visible = true;
            // Raise the panel above its sibling controls in the same container, so controls added
            // later cannot cover it.
            pnlIsload.BringToFront();
            pnlIsload.Refresh();
        }

        /// <summary>
        /// 隐藏加载提示。
        /// </summary>
        public void IsloadEnd()
        {
            // No Refresh here, because hiding can wait for the next normal repaint.
            pnlIsload.Visible = false;
        }
    }
}
