/*
 * Lets the user split an outbound quantity between stock taken from this warehouse and an amount
 * transferred in, keeping the two in step while the transfer box is edited. The constructor parses
 * the available and outbound quantities, and Load proposes a default split. Each text change
 * recomputes the local part. OK checks the split, stores it behind DiaoNum and RealOutNum, and
 * sets DialogResult.Yes, so callers should read those properties only after that result.
 */
using System;
using System.Windows.Forms;

namespace OSB_info.UI
{
    /// <summary>
    /// 调拨出库：出库数量大于可出库存时，超出的部分记为从其他仓库调拨（调拨数量），其余从本仓库出库（本库出库）。
    /// 确定返回 DialogResult.Yes，取消返回 DialogResult.No。
    /// </summary>
    public partial class Refo_FormOSBDiaoBo : Form
    {
        private int iCanOut = 0;      //可出库存（不足时按 0 计）
        private int iOutNum = 0;      //出库数量
        private int iDiaoNum = 0;     //调拨数量
        private int iRealOutNum = 0;  //本库出库数量

        /// <summary>
        /// 调拨数量
        /// </summary>
        public int DiaoNum
        {
            get { return iDiaoNum; }
        }

        /// <summary>
        /// 本库出库数量（出库数量 - 调拨数量）
        /// </summary>
        public int RealOutNum
        {
            get { return iRealOutNum; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strOsbcode">出库单号</param>
        /// <param name="strProductName">产品名称</param>
        /// <param name="strCanOut">可出库存</param>
        /// <param name="strOutNum">出库数量</param>
        public Refo_FormOSBDiaoBo(string strOsbcode, string strProductName, string strCanOut, string strOutNum)
        {
            InitializeComponent();
            // int.Parse throws on non-integer text, and nothing here catches it; a negative
            // available stock is counted as 0, while the label still shows the text as passed.
            iCanOut = Math.Max(int.Parse(strCanOut), 0);
            iOutNum = int.Parse(strOutNum);
            lblOsbcode.Text = strOsbcode;
            lblProductName.Text = strProductName;
            lblCanOut.Text = strCanOut;
            lblOutNum.Text = strOutNum;
        }

        /// <summary>
        /// Writing the box fires txtDiaoNum_TextChanged, which fills lblRealOutNum. Example:
        /// available 30 and outbound 50 gives 50 - min(30, 50) = 20 to transfer and 30 from stock;
        /// available 80 gives 0 to transfer.
        /// </summary>
        private void Refo_FormOSBDiaoBo_Load(object sender, EventArgs e)
        {
            //默认：可出库存全部从本库出，其余调拨
            txtDiaoNum.Text = (iOutNum - Math.Min(iCanOut, iOutNum)).ToString();
        }

        private void txtDiaoNum_TextChanged(object sender, EventArgs e)
        {
            int num;
            if (int.TryParse(txtDiaoNum.Text.Trim(), out num))
            {
                lblRealOutNum.Text = (iOutNum - num).ToString();
            }
            else
            {
                lblRealOutNum.Text = "";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int num;
            if (!telteZo.Common.IsValidNumberValue(txtDiaoNum.Text.Trim()) || !int.TryParse(txtDiaoNum.Text.Trim(), out num))
            {
                MessageBox.Show("-[调拨数量]格式不对，必须为整数!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (num > iOutNum)
            {
                MessageBox.Show("-[调拨数量]不能大于[出库数量]!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Rejects a split whose local part exceeds available stock: outbound 50, available 30
            // and transfer 10 leaves 40, which is more than 30.
            if (iOutNum - num > iCanOut)
            {
                MessageBox.Show("-[本库出库]不能大于[可出库存]，请增加[调拨数量]!", "星桥系统", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            iDiaoNum = num;
            iRealOutNum = iOutNum - num;
            // On a dialog shown modally this closes the form; DiaoNum and RealOutNum stay 0 unless
            // this point is reached.
            this.DialogResult = DialogResult.Yes;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
        }
    }
}
