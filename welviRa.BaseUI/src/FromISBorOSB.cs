/*
 * Base Windows Forms window for stock-in and stock-out entry screens; a screen calls IsloadStart
 * before slow work and IsloadEnd afterwards to show and hide the loading panel.
 */
using System.Windows.Forms;

namespace welviRa.BaseUI
{
    /// <summary>
    /// 入库/出库录入界面的基类：上方是产品查询条件与产品列表（groupBox2）、产品详细信息（groupBox1），中间是明细录入行，下方是明细（groupBox3）与单据信息（panel16）。
    /// 基类不设 AutoScaleMode：由界面设置，使基类的控件和界面改过位置的控件在同一次缩放中按同一比例缩放。
    /// </summary>
    public partial class FromISBorOSB : Form
    {
        public FromISBorOSB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示"数据加载中..."提示（pnlIsload），并立即重绘，以便在随后的耗时操作期间可见。
        /// </summary>
        public void IsloadStart()
        {
            pnlIsload.Visible = true;
            pnlIsload.BringToFront();
            // Refresh paints the panel now, because it would not be painted while the following
            // slow work keeps the UI thread busy.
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
