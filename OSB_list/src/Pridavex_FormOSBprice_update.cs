/*
 * Dialog that lowers the amount payable on one outbound order. The constructor stores the order
 * code, the original total (parsed from text) and the amount already paid. Load shows these and
 * pre-fills the new total with the original. OK checks the entered value's format and range, then
 * runs the update procedure, setting DialogResult to OK only on success. Cancel sets DialogResult
 * to Cancel.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using telteZo;
using welviRa;
using welviRa.DA;

namespace OSB_list.UI
{
    /// <summary>
    /// 修改总价：改出库单的应付金额（up_Store_OSBAmountspayable_update）。新总价不能超过原总价，也不能少于已付金额。
    /// 修改成功返回 DialogResult.OK，取消返回 DialogResult.Cancel。
    /// </summary>
    public partial class Pridavex_FormOSBprice_update : Form
    {
        private string strOsbcode = "";
        private decimal dSumprice = 0;   //原总价
        private decimal dPaid = 0;       //已付金额

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strOsbcode">出库单号</param>
        /// <param name="strSumprice">原总价</param>
        /// <param name="dPaid">已付金额</param>
        public Pridavex_FormOSBprice_update(string strOsbcode, string strSumprice, decimal dPaid)
        {
            InitializeComponent();
            this.strOsbcode = strOsbcode;
            // decimal.Parse throws on text that is not a number, so the caller must pass a
            // parseable total or the form is never built.
            this.dSumprice = decimal.Parse(strSumprice);
            this.dPaid = dPaid;
        }

        private void Pridavex_FormOSBprice_update_Load(object sender, EventArgs e)
        {
            lblOsbcode.Text = strOsbcode;
            lblSumprice.Text = dSumprice.ToString();
            lblPaid.Text = dPaid.ToString();
            txtNewSumprice.Text = dSumprice.ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                string strPrice = Common.safeFilter(txtNewSumprice.Text).Trim();
                // Text with a decimal point goes through the price check, and text without one
                // through the plain number check. TryParse must also succeed, so "12.5" and "12"
                // can pass, but "abc" is always rejected.
                bool isValid = strPrice.IndexOf('.') >= 0 ? Common.IsValidPrice3bit(strPrice) : Common.IsValidNumberValue(strPrice);
                decimal dNew;
                if (!isValid || !decimal.TryParse(strPrice, out dNew))
                {
                    GeneralMethod.WinShowPrompt("-[新总价]格式不对，请您重新输入(小数最多保留3位)!", 1);
                    return;
                }
                // The accepted range is inclusive, dPaid ≤ new ≤ dSumprice: with original 100 and
                // paid 30, both 100 and 30 pass, but 100.5 and 29.999 fail. If paid exceeds the
                // original, no value can pass.
                if (dNew > dSumprice)
                {
                    GeneralMethod.WinShowPrompt("修改的金额不得超过此单号的原价！请您重试！", 1);
                    return;
                }
                if (dNew < dPaid)
                {
                    GeneralMethod.WinShowPrompt("-[新总价]不能小于[已付金额]：" + dPaid.ToString() + "!", 1);
                    return;
                }
                Store_OSB_Par_Expand para = new Store_OSB_Par_Expand();
                para.osbcode.Value = strOsbcode;
                para.amountspayable.Value = dNew;
                SqlParameter[] par = para.up_Store_OSBAmountspayable_update_Para;
                // A null parameter array is reported as a lost user ID, and no update is sent.
                if (par == null)
                {
                    GeneralMethod.WinShowPrompt("-用户ID丢失，请重新登录!", 1);
                    return;
                }
                // Only a positive result counts as success. Setting DialogResult on a modal dialog
                // closes it, so on failure the dialog stays open for a retry.
                if (Store_OSB_Par.update("up_Store_OSBAmountspayable_update", par, GeneralMethod.conn) > 0)
                {
                    GeneralMethod.WinShowPrompt("单号：" + strOsbcode + " 的总价已修改为：" + dNew.ToString(), 1);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    GeneralMethod.WinShowPrompt("单号：" + strOsbcode + " 修改总价失败!", 1);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the database call, is only shown here, and the
                // dialog stays open.
                MessageBox.Show("错误位置：btnOK_Click() \r\n错误内容：" + ex.Message.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
