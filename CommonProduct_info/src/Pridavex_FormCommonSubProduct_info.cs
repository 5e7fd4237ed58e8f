/*
 * A dialog for adding a product subtype under a given product type, or editing an existing one.
 * The constructor used sets the mode: the one-argument form leaves the subtype id empty (add), the
 * two-argument form stores it (edit). LoadData and btnAdd_Click both branch on that emptiness. On
 * load, the dialog shows the product type's display text and, in edit mode, the stored name and
 * flag. On save, check rejects a blank or duplicate name, then the insert or update procedure runs
 * and a positive result closes the dialog with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using telteZo;

namespace CommonProduct_info.UI
{
    /// <summary>
    /// 产品子类型信息面板
    /// </summary>
    public class Pridavex_FormCommonSubProduct_info : Form
    {
        #region 私有字段

        /// <summary>
        /// Backing fields for the two ids; an empty _strSubProducttypeid is the add-mode signal
        /// read by LoadData and btnAdd_Click.
        /// </summary>
        private string _strProducttypeid;
        private string _strSubProducttypeid;

        #endregion

        #region 公用字段

        public string strProducttypeid
        {
            get { return _strProducttypeid; }
            set { _strProducttypeid = value; }
        }

        public string strSubProducttypeid
        {
            get { return _strSubProducttypeid; }
            set { _strSubProducttypeid = value; }
        }

        #endregion

        #region 窗体构造

        /// <summary>
        /// 添加公共产品子类型
        /// </summary>
        /// <param name="strProducttypeid">商品类型ID</param>
        public Pridavex_FormCommonSubProduct_info(string strProducttypeid)
        {
            // A blank or whitespace-only id shows a warning and returns before InitializeComponent
            // runs. A null id throws from Trim instead.
            if (0 >= strProducttypeid.Trim().Length)
            {
                MessageBox.Show("数据传输错误，请联系开发人员!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            InitializeComponent();

            this.strProducttypeid = strProducttypeid;
            // Setting "" rather than leaving null lets the later Trim().Length tests run and
            // select the add branch.
            strSubProducttypeid = "";
        }

        /// <summary>
        /// 修改子商品类型信息
        /// </summary>
        /// <param name="strProducttypeid">商品类型ID</param>
        /// <param name="strSubProducttypeid">商品子类型ID</param>
        public Pridavex_FormCommonSubProduct_info(string strProducttypeid, string strSubProducttypeid)
        {
            // Edit mode needs both ids non-blank; either one blank gives the same warning as the
            // add constructor.
            if (0 >= strProducttypeid.Trim().Length || 0 >= strSubProducttypeid.Trim().Length)
            {
                MessageBox.Show("数据传输错误，请联系开发人员!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }

            InitializeComponent();

            this.strProducttypeid = strProducttypeid;
            this.strSubProducttypeid = strSubProducttypeid;
        }
        #endregion

        #region 窗体加载
        private void Pridavex_FormCommonSubProduct_info_Load(object sender, EventArgs e)
        {
            try
            {
                // LoadData catches its own exceptions, so this handler only reports errors raised
                // outside it.
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormCommonSubProduct_info_Load() \r\n" + "错误内容：" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Add branch: only the read-only product type box is filled, and the button keeps
                // the add caption.
                if (0 < strProducttypeid.Trim().Length && 0 >= strSubProducttypeid.Trim().Length)
                {
                    welviRa.GeneralMethod gene = new welviRa.GeneralMethod();
                    // Fills the product type box with whatever GetItemvalue returns for this id
                    // and the "产品类型" category.
                    producttype.Text = gene.GetItemvalue(strProducttypeid, "产品类型");

                    btnAdd.Text = "添 加[&A]";
                }
                else if (0 < strProducttypeid.Trim().Length && 0 < strSubProducttypeid.Trim().Length)
                {
                    welviRa.GeneralMethod gene = new welviRa.GeneralMethod();
                    producttype.Text = gene.GetItemvalue(strProducttypeid, "产品类型");

                    welviRa.DA.Store_CommonSubProducttype_Par_Expand para_expand = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                    // The subtype id is sent as the guid parameter to select the row being edited.
                    para_expand.guid.Value = strSubProducttypeid;

                    DataSet dsProd = Store_CommonSubProducttype_Par.query("up_CommonSubProducttypeBysubproductname_All_query", para_expand.up_CommonSubProducttypeBysubproductname_All_query_Para, welviRa.GeneralMethod.conn);
                    // With no rows, the method returns early, leaving the name box empty and the
                    // button showing "添 加[&A]" even though the form is in edit mode.
                    if (null == dsProd.Tables[0] || 0 >= dsProd.Tables[0].Rows.Count)
                    {
                        return;
                    }

                    subproductname.Text = dsProd.Tables[0].Rows[0]["subproductname"].ToString();
                    // Only the exact string "0" clears the box; any other value, including an
                    // empty one, checks it.
                    isaction.Checked = dsProd.Tables[0].Rows[0]["isaction"].ToString().Equals("0") ? false : true;

                    btnAdd.Text = "修 改[&A]";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadData() \r\n" + "错误内容：" + ex.Message.ToString());
            }
        }
        #endregion

        #region 事件处理模块

        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 添加商品类型子信息以及修改商品类型信息
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 < strProducttypeid.Trim().Length && 0 >= strSubProducttypeid.Trim().Length)
                {
                    // check(false) makes the duplicate lookup use the insert-time query, which is
                    // scoped to the product type only.
                    if (!check(false)) return;

                    welviRa.DA.Store_CommonSubProducttype_Par_Expand par = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                    // The name is trimmed and passed through Common.safeFilter before it is
                    // stored, and the product type id is filtered the same way.
                    par.subproductname.Value = Common.safeFilter(subproductname.Text.Trim());
                    par.producttypeid.Value = Common.safeFilter(strProducttypeid);
                    // The checkbox state is stored as the integer 1 (checked) or 0.
                    par.isaction.Value = isaction.Checked ? 1 : 0;

                    int iResult = Store_CommonSubProducttype_Par.insert("up_Store_CommonSubProducttype_info_insert", par.up_Store_CommonSubProducttype_info_insert_Para, welviRa.GeneralMethod.conn);
                    // A result of 0 or less is treated as failure; the dialog stays open so the
                    // user can retry.
                    if (0 < iResult)
                    {
                        if (MessageBox.Show("添加产品子类型成功！", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            // Setting DialogResult to OK before Close lets the caller of
                            // ShowDialog tell a save apart from a cancel.
                            this.DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("添加产品子类型失败,请重试!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
                else if (0 < strProducttypeid.Trim().Length && 0 < strSubProducttypeid.Trim().Length)
                {
                    if (!check(true)) return;

                    welviRa.DA.Store_CommonSubProducttype_Par_Expand par = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                    // The update is keyed by guid; producttypeid is not set on this parameter
                    // object.
                    par.guid.Value = strSubProducttypeid;
                    par.subproductname.Value = Common.safeFilter(subproductname.Text.Trim());
                    par.isaction.Value = isaction.Checked ? 1 : 0;

                    int iResult = Store_CommonSubProducttype_Par.update("up_Store_CommonSubProducttype_info_update", par.up_Store_CommonSubProducttype_info_update_Para, welviRa.GeneralMethod.conn);
                    if (0 < iResult)
                    {
                        if (MessageBox.Show("修改产品子类型成功！", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                        {
                            this.DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                    else
                    {
                        MessageBox.Show("修改产品子类型失败,请重试!", "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAdd_Click() \r\n" + "错误内容：" + ex.Message.ToString());
            }
        }

        #endregion

        #region 判断数据是否完整、是否同名

        /// <summary>
        /// 判断数据是否完整
        /// </summary>
        /// <returns></returns>
        private bool check(bool b)
        {
            System.Text.StringBuilder sprore = new System.Text.StringBuilder();
            // The duplicate check only runs when the filtered name is non-empty, so a blank name
            // yields just one message.
            if (0 >= Common.safeFilter(subproductname.Text).Trim().Length)
            {
                sprore.Append("-请填写[产品子类型]!\r\n");
            }
            else
            {
                if (isSameSubproductname(subproductname.Text.Trim().ToLower(), b))
                {
                    sprore.Append("-此[产品子类型]已经存在，请您重新生成新的产品子类型!\r\n");
                    // Focus moves to the name box so the user can correct the duplicate right
                    // away.
                    subproductname.Focus();
                }
            }

            // Messages are collected first, then a header is prepended and everything is shown in
            // a single warning box. For example, a duplicate name produces the header line
            // followed by one "-此[产品子类型]已经存在" line.
            if (0 < sprore.Length)
            {
                sprore.Insert(0, "示例提示:\r\n");
                MessageBox.Show(sprore.ToString(), "示例软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 判断商品类型子是否同名
        /// </summary>
        /// <param name="subproductname">商品类型子名称</param>
        /// <param name="b">是否是用于修改</param>
        /// <returns></returns>
        private bool isSameSubproductname(string subproductname, bool b)
        {
            try
            {
                // b false uses the insert query (product type plus name); b true uses the update
                // query, which also receives the subtype guid. In both cases, any returned row
                // counts as a match.
                if (!b)
                {
                    welviRa.DA.Store_CommonSubProducttype_Par_Expand par_expand = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                    par_expand.producttypeid.Value = strProducttypeid;
                    // The query receives the text box contents as typed; the lowered, trimmed
                    // subproductname argument is not read.
                    par_expand.subproductname.Value = this.subproductname.Text;

                    DataSet dsList = Store_CommonSubProducttype_Par.query("up_Store_CommonSubProducttypeIsSame_insert_query", par_expand.up_Store_CommonSubProducttypeIsSame_insert_query_Para, welviRa.GeneralMethod.conn);
                    if (0 < dsList.Tables[0].Rows.Count)
                    {
                        return true;
                    }

                    return false;
                }
                else
                {
                    welviRa.DA.Store_CommonSubProducttype_Par_Expand par_expand = new welviRa.DA.Store_CommonSubProducttype_Par_Expand();
                    par_expand.guid.Value = strSubProducttypeid;
                    par_expand.producttypeid.Value = strProducttypeid;
                    par_expand.subproductname.Value = this.subproductname.Text;

                    DataSet dsList = Store_CommonSubProducttype_Par.query("up_Store_CommonSubProducttypeIsSame_update_query", par_expand.up_Store_CommonSubProducttypeIsSame_update_query_Para, welviRa.GeneralMethod.conn);
                    if (0 < dsList.Tables[0].Rows.Count)
                    {
                        return true;
                    }

                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception is reported as a match. check then shows the "already exists"
                // message and blocks the save.
                return true;
            }
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// Designer-managed container; it is disposed in Dispose when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Public so code holding the form can reach these controls; LoadData relabels btnAdd
        /// between the add and edit captions.
        /// </summary>
        public System.Windows.Forms.Button btnAdd;
        public System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox subproductname;
        private System.Windows.Forms.TextBox producttype;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden, zero-width label; nothing in this class writes its Text.
        /// </summary>
        private System.Windows.Forms.Label producttypeid;
        /// <summary>
        /// Its checked state maps to the isaction column as 1 or 0 in both directions; its caption
        /// is "禁用".
        /// </summary>
        private System.Windows.Forms.CheckBox isaction;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires the Click and Load handlers, so LoadData
        /// runs when the form first loads. The window title is fixed to "添加产品子类型" in both modes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCommonSubProduct_info));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.subproductname = new System.Windows.Forms.TextBox();
            this.producttype = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.producttypeid = new System.Windows.Forms.Label();
            this.isaction = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.Blue;
            this.btnCancel.Location = new System.Drawing.Point(202, 114);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消[&C]";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.Blue;
            this.btnAdd.Location = new System.Drawing.Point(105, 114);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添 加[&A]";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(47, 56);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 51;
            this.label21.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(63, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 50;
            this.label2.Text = "产品子类型:";
            // 
            // subproductname
            // 
            this.subproductname.Location = new System.Drawing.Point(138, 53);
            this.subproductname.Name = "subproductname";
            this.subproductname.Size = new System.Drawing.Size(137, 21);
            this.subproductname.TabIndex = 1;
            // 
            // producttype
            // 
            this.producttype.BackColor = System.Drawing.Color.WhiteSmoke;
            this.producttype.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.producttype.Location = new System.Drawing.Point(138, 26);
            this.producttype.Name = "producttype";
            this.producttype.ReadOnly = true;
            this.producttype.Size = new System.Drawing.Size(137, 14);
            this.producttype.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(75, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 47;
            this.label1.Text = "产品类型:";
            // 
            // producttypeid
            // 
            this.producttypeid.AutoSize = true;
            this.producttypeid.Location = new System.Drawing.Point(139, 9);
            this.producttypeid.Name = "producttypeid";
            this.producttypeid.Size = new System.Drawing.Size(0, 12);
            this.producttypeid.TabIndex = 54;
            this.producttypeid.Visible = false;
            // 
            // isaction
            // 
            this.isaction.AutoSize = true;
            this.isaction.Location = new System.Drawing.Point(138, 86);
            this.isaction.Name = "isaction";
            this.isaction.Size = new System.Drawing.Size(48, 16);
            this.isaction.TabIndex = 56;
            this.isaction.Text = "禁用";
            this.isaction.UseVisualStyleBackColor = true;
            // 
            // Pridavex_FormCommonSubProduct_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(327, 155);
            this.Controls.Add(this.isaction);
            this.Controls.Add(this.producttypeid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.subproductname);
            this.Controls.Add(this.producttype);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Pridavex_FormCommonSubProduct_info";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加产品子类型";
            this.Load += new System.EventHandler(this.Pridavex_FormCommonSubProduct_info_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
