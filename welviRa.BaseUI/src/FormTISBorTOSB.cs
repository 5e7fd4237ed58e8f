/*
 * Holds the shared layout for return forms and adds only a loading notice, shown by IsloadStart
 * before slow work on the UI thread and hidden by IsloadEnd after it.
 */
using System.Windows.Forms;

namespace welviRa.BaseUI
{
    /// <summary>
    /// 退货界面的基类：上方是原单据查询条件与单据列表（groupBox1），下方左侧是可编辑的退货明细（groupBox2），右侧是退货单信息（panel16）。
    /// 默认文字按入库退货设置，出库退货界面自行改为出库的文字。
    /// 基类不设 AutoScaleMode：由界面设置，使基类的控件和界面改过位置的控件在同一次缩放中按同一比例缩放。
    /// </summary>
    public partial class FormTISBorTOSB : Form
    {
        public FormTISBorTOSB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示"数据加载中..."提示（pnlIsload），并立即重绘，以便在随后的耗时操作期间可见。
        /// </summary>
        public void IsloadStart()
        {
            pnlIsload.Visible = true;
            // The notice sits over other controls, so it is raised to the top of the z-order to
            // keep it from being covered.
            pnlIsload.BringToFront();
            pnlIsload.Refresh();
        }

        /// <summary>
        /// 隐藏加载提示。
        /// </summary>
        public void IsloadEnd()
        {
            pnlIsload.Visible = false;
        }
    }
}
