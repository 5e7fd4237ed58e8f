/*
 * Shows a loading panel around slow work on the form. Call IsloadStart before the long operation
 * and IsloadEnd after it; the two calls only toggle pnlIsload and keep no other state.
 */
using System.Windows.Forms;

namespace welviRa.BaseUI
{
    /// <summary>
    /// 出库录入界面的基类：与 FromISBorOSB 相同的布局，另有仓库筛选（cboStore）、客户余额、实付金额和支付类型。
    /// 基类不设 AutoScaleMode：由界面设置，使基类的控件和界面改过位置的控件在同一次缩放中按同一比例缩放。
    /// </summary>
    public partial class FormCommonOSB : Form
    {
        public FormCommonOSB()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示"数据加载中..."提示（pnlIsload），并立即重绘，以便在随后的耗时操作期间可见。
        /// </summary>
        public void IsloadStart()
        {
            pnlIsload.Visible = true;
            // Raises the panel above its sibling controls so that they do not cover it.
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
