/*
 * Shows a small modal dialog asking whether the products of one outbound return order should go to
 * repair, with the order code and store name filled in by the constructor. The store name comes
 * from a stored procedure that lists all stores, matched on id. The OK handler sets Result and
 * DialogResult OK. Cancel is handled entirely by the button's DialogResult and the form's
 * CancelButton.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using telteZo;

namespace TOSB_info.UI
{
    /// <summary>
    /// 返修确认：App.ini 中 System/RepairConfirm 为 Yes 时，出库退货的退货类型为"返修"（2）的单子不入退货库，
    /// 由本窗口确认返修。窗口显示退货单号与仓库；确认后 Result 为提示文字，DialogResult 为 OK；取消为 Cancel。
    /// </summary>
    public class Refo_RepairConfirm : Form
    {
        private string _Result = "";
        private Label lblTitle;
        private Label lblCode;
        private Label lblStore;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 确认后的提示文字
        /// </summary>
        public string Result
        {
            get { return _Result; }
        }

        /// <param name="strTosbcode">出库退货单号</param>
        /// <param name="iStoreid">仓库ID</param>
        public Refo_RepairConfirm(string strTosbcode, int iStoreid)
        {
            InitializeComponent();
            lblCode.Text = "退货单号：" + strTosbcode;
            lblStore.Text = "仓库：" + StoreName(iStoreid);
            // The handler captures strTosbcode, so Result names the same order shown in lblCode.
            // Setting DialogResult closes the form when it was opened with ShowDialog.
            btnOK.Click += delegate
            {
                _Result = "[" + strTosbcode + "]返修确认成功!";
                this.DialogResult = DialogResult.OK;
            };
        }

        /// <summary>
        /// 仓库名称，找不到时为空
        /// </summary>
        private static string StoreName(int iStoreid)
        {
            try
            {
                DataSet ds = Common.query("up_Store_StoresAll1_query", CommandType.StoredProcedure);
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Ids are compared as text, so store 3 matches a row whose id prints as "3";
                    // the first matching row wins.
                    if (dr["id"].ToString().Equals(iStoreid.ToString()))
                    {
                        return dr["仓库名称"].ToString();
                    }
                }
                return "";
            }
            catch (Exception)
            {
                // Any query or column error gives "", so the dialog still opens, just with a blank
                // store name.
                return "";
            }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblCode = new Label();
            this.lblStore = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(20, 18);
            this.lblTitle.Text = "退货类型为[返修]，确认此单子的产品返修吗？";
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(20, 46);
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new Point(20, 70);
            this.btnOK.Location = new Point(80, 102);
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "确认[&Y]";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(170, 102);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "取消[&C]";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(330, 140);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.lblStore);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Refo_RepairConfirm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "返修确认";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
