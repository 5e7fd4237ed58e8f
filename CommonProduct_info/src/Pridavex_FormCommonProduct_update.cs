/*
 * Edits one existing product in a dialog. The Load handler binds the type, unit, subtype and
 * customer lists, then LoadData reads the product by strID and fills the fields. Choosing a
 * product type rebuilds the parameter grid dgdinfo and the subtype list from the database, and
 * LoadData relies on that event to rebuild both before it applies the saved subtype (_pothera) and
 * parameters (_xinfo). On OK, check validates the inputs and queries for a duplicate product,
 * getXsetinfo packs the grid, and the update is sent; on success the dialog closes with
 * DialogResult.OK.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Data;
using welviRa;
using welviRa.DA;
#endregion

namespace CommonProduct_info.UI
{
    /// <summary>
    /// 修改产品信息：与添加新产品同样的字段和附加参数，按产品 id 读出，保存后返回 OK
    /// </summary>
    public partial class Pridavex_FormCommonProduct_update : telteZo.PridavexForms.PridavexFormEditBase
    {
        /// ------------------------------------------------------------
        #region 成员列表
        //============================================================
        //本模块中的成员：
        //
        //strID                   产品id
        #endregion
        //============================================================
        public string strID
        {
            set { _strID = value; }
            get { return _strID; }
        }
        /// <summary>
        /// Starts empty and is set by the constructor; LoadData, btnOK_Click and isSameProductName
        /// each run int.Parse on it, so a non-numeric id raises FormatException, which each
        /// method's own catch turns into a message (isSameProductName returns true instead).
        /// </summary>
        private string _strID = "";
        //读出的产品子类型和附加参数，类型的下拉框绑定后再选中、填入
        private string _pothera = "";
        private string _xinfo = "";
        /// ------------------------------------------------------------
        #region 构造函数
        //============================================================
        //实例化此产品组件
        //============================================================
        public Pridavex_FormCommonProduct_update(string strID)
        {
            //--------------------------------------------------------
            InitializeComponent();
            //--------------------------------------------------------
            this.strID = strID;
            /*------------------------------------------------------*/
            Title.Text = "修改产品信息";
            // The bold title font is derived from the form's own Font, so it keeps the form's
            // family and size.
            Title.Font = new System.Drawing.Font(Font, FontStyle.Bold);
            /*------------------------------------------------------*/
            pUp.Dock = DockStyle.Left;
            // The designer's width: Mono drops it when the dock changes.
            pUp.Width = 660;
            pnlFixedSingle.BorderStyle = BorderStyle.None;
            txt.ToolTipText = "双击此单元格，可编辑";
            // These settings live on the txt column object itself, which SelectedChange clears and
            // re-adds on every type change, so they are set once here and not repeated there.
            txt.CellTemplate.Style.BackColor = Color.White;
        }
        #endregion
        //============================================================
        #region 窗体成员
        //============================================================
        //界面载入
        private void Pridavex_FormCommonProduct_update_Load(object sender, System.EventArgs e)
        {
            // The order matters: the type, unit and customer lists must be bound before LoadData
            // assigns SelectedValue, otherwise the saved ids have no items to match and the boxes
            // stay unselected.
            try
            {
                //初始化下拉列表
                BindcboSource();
                initCustomer();
                //读出产品
                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Pridavex_FormCommonProduct_update_Load() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 按产品id读出产品，填入各字段并选中类型、子类型，附加参数写入参数表
        /// </summary>
        private void LoadData()
        {
            try
            {
                Store_Product_Par_Expand PAR = new Store_Product_Par_Expand();
                // With no rows, the method shows a message and returns, leaving the fields empty
                // and the form still open.
                PAR.id.Value = int.Parse(strID);
                DataSet ds = Store_Product_Par.query("up_Store_CommonProductSingle_query", PAR.up_Store_ProductISBOrOSBSingle_query_Para, GeneralMethod.conn);
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show("此产品已不存在，请刷新列表!", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataRow dr = ds.Tables[0].Rows[0];
                productnum.Text = dr["productnum"].ToString();
                // Setting productname fires productname_TextChanged, which generates a pinyin
                // code; the next line then overwrites it with the stored productpy, so the saved
                // value wins.
                productname.Text = dr["productname"].ToString();
                productpy.Text = dr["productpy"].ToString();
                probarcode39.Text = dr["probarcode39"].ToString();
                probarcodeena.Text = dr["probarcodeena"].ToString();
                productstandard.Text = dr["productstandard"].ToString();
                description.Text = dr["description"].ToString();
                // Trailing zeros are dropped, for example a stored 12.500 is shown as "12.5" and
                // 3.000 as "3".
                productprice.Text = decimal.Parse(dr["productprice"].ToString()).ToString("0.###");
                initnum.Text = dr["initnum"].ToString();
                upbounds.Text = dr["upbounds"].ToString();
                downbounds.Text = dr["downbounds"].ToString();
                unitid.SelectedValue = dr["unitid"].ToString();
                // A null customer maps to 0, the id of the "请选择..." row that initCustomer inserts,
                // so the box shows the placeholder.
                customerid.SelectedValue = dr["customerid"] == DBNull.Value ? 0 : (int)dr["customerid"];
                _pothera = dr["pothera"].ToString();
                _xinfo = dr["xinfo"].ToString();
                // Selecting the type raises SelectedIndexChanged, which loads the subtypes and the
                // parameter grid; the saved subtype and values are applied after that.
                producttype.SelectedValue = dr["producttype"].ToString();
                subproducttype.SelectedValue = _pothera;
                loadDgvValue(_xinfo);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadData() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        //保存
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Nothing is sent unless check passes; check shows its own message listing every
                // problem.
                if (!check())
                {
                    return;
                }
                //--------------------------------------------------------
                Store_Product_Par_Expand PAR = new Store_Product_Par_Expand();
                // Only the fields below are sent; productnum and initnum are shown by LoadData but
                // are not part of this update.
                PAR.id.Value = int.Parse(strID);
                PAR.probarcode39.Value = telteZo.Common.safeFilter(probarcode39.Text.Trim());
                PAR.probarcodeena.Value = telteZo.Common.safeFilter(probarcodeena.Text.Trim());
                PAR.productname.Value = telteZo.Common.safeFilter(productname.Text.Trim());
                PAR.productpy.Value = telteZo.Common.safeFilter(productpy.Text.Trim());
                PAR.productstandard.Value = telteZo.Common.safeFilter(productstandard.Text.Trim());
                PAR.unitid.Value = int.Parse(unitid.SelectedValue.ToString());
                PAR.customerid.Value = int.Parse(customerid.SelectedValue.ToString());
                // Rounds to three decimals, matching the three-digit price check, for example
                // 1.23456 becomes 1.235.
                PAR.productprice.Value = decimal.Round(decimal.Parse(productprice.Text.Trim()), 3);
                PAR.upbounds.Value = telteZo.Common.safeFilter(upbounds.Text.Trim());
                PAR.downbounds.Value = telteZo.Common.safeFilter(downbounds.Text.Trim());
                PAR.description.Value = telteZo.Common.safeFilter(description.Text.Trim());
                PAR.producttype.Value = int.Parse(producttype.SelectedValue.ToString());
                // pothera holds the subtype's guid string, the ValueMember bound by
                // GetSubProductType.
                PAR.pothera.Value = subproducttype.SelectedValue.ToString();
                PAR.xinfo.Value = getXsetinfo();
                //--------------------------------------------------------
                int rs = Store_Product_Par.update("up_Store_CommonProduct_info_update", PAR.up_Store_CommonProduct_info_update_Para, GeneralMethod.conn);
                // A positive row count counts as saved; the OK result tells the opener to refresh,
                // while on failure the form stays open so the user can retry.
                if (rs > 0)
                {
                    MessageBox.Show("修改产品信息成功!", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("修改产品信息失败,请重试!", @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("错误位置：btnOK_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        //============================================================
        //退出，关闭窗口
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnCancel_Click() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 生成下拉菜单
        /// </summary>
        private void BindcboSource()
        {
            try
            {
                GeneralMethod GML = new GeneralMethod();
                GML.BindComboBox("请选择...", "0", "产品类型", producttype);
                GML.BindComboBox("请选择...", "0", "产品单位", unitid);
                // Starts the subtype box with only the placeholder; the real subtypes arrive when
                // a product type is chosen.
                BindSubProducttype();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindcboSource() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 生成子类型菜单（只有"请选择..."一项）
        /// </summary>
        private void BindSubProducttype()
        {
            try
            {
                // Clearing DataSource first detaches the previous subtype list before the members
                // and the new table are set, so the box never shows stale subtypes.
                subproducttype.DataSource = null;
                DataTable tb = new DataTable();
                tb.Columns.Add("guid", typeof(string));
                tb.Columns.Add("subproductname", typeof(string));
                DataRow drnew = tb.NewRow();
                drnew["subproductname"] = "请选择...";
                drnew["guid"] = "0";
                // The placeholder value "0" is what check rejects as "no subtype chosen".
                tb.Rows.InsertAt(drnew, 0);
                subproducttype.DisplayMember = "subproductname";
                subproducttype.ValueMember = "guid";
                subproducttype.DataSource = tb;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindSubProducttype() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 生成供应商菜单
        /// </summary>
        private void initCustomer()
        {
            try
            {
                // The customer list's columns are read by their Chinese names, 公司名称, id and 客户类型,
                // so the procedure must return those names.
                DataSet ds = telteZo.Common.query("up_Store_CustomerAll1_query", CommandType.StoredProcedure);
                DataRow dr = ds.Tables[0].NewRow();
                dr["公司名称"] = "请选择...";
                dr["id"] = 0;
                // The placeholder gets 客户类型 1 so it passes the row filter below; with any other
                // type it would be filtered out.
                dr["客户类型"] = 1;
                ds.Tables[0].Rows.InsertAt(dr, 0);
                // Only rows of 客户类型 1 or 3 are offered; binding the DefaultView, not the table, is
                // what applies this filter and sort.
                ds.Tables[0].DefaultView.RowFilter = "客户类型=1 or 客户类型=3";
                // Sorting by id ascending puts the id-0 placeholder first when every real id is
                // greater than 0.
                ds.Tables[0].DefaultView.Sort = " id ASC ";
                customerid.DisplayMember = "公司名称";
                customerid.ValueMember = "id";
                customerid.DataSource = ds.Tables[0].DefaultView;
                customerid.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：initCustomer() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 获取辅助信息："key,value|key,value"，空值的参数不写入
        /// </summary>
        private string getXsetinfo()
        {
            try
            {
                StringBuilder stb = new StringBuilder();
                for (int i = 0; i < dgdinfo.Rows.Count; i++)
                {
                    // Cells[3] is read as the value column, the txt column that SelectedChange
                    // appends after the query's three columns; a blank value skips the row, so
                    // unfilled parameters are not stored.
                    if (dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Trim() == "")
                    {
                        continue;
                    }
                    // A separator is added only before the second and later pairs, so there is no
                    // leading or trailing "|".
                    if (stb.Length != 0)
                    {
                        stb.Append("|");
                    }
                    stb.Append(dgdinfo.Rows[i].Cells[0].FormattedValue.ToString() + ",");
                    // Commas and pipes inside a value become spaces so the string can be split
                    // again by loadDgvValue; for example key 12 with value "红,色" and key 15 empty
                    // gives "12,红 色".
                    stb.Append(telteZo.Common.safeFilter(dgdinfo.Rows[i].Cells[3].FormattedValue.ToString().Replace(",", " ").Replace("|", " ")));
                }
                return stb.ToString();
            }
            catch (Exception)
            {
                // Any error yields an empty string, so the save still goes ahead but with no
                // parameters.
                return "";
            }
        }
        //============================================================
        /// <summary>
        /// 把xinfo的值赋给dgdinfo的值列
        /// </summary>
        private void loadDgvValue(string xinfo)
        {
            try
            {
                // The Columns.Count check skips filling when SelectedChange found no parameters
                // and never added the value column.
                if (xinfo != "" && dgdinfo.Columns.Count > 3)
                {
                    string[] arr = xinfo.Split('|');
                    for (int i = 0; i < arr.Length; i++)
                    {
                        // Each pair is split at the comma into key and value; for example
                        // "12,红色|15,大" puts 红色 in every row whose hidden key cell is "12" and 大 in
                        // the row for "15". Keys with no matching row are ignored.
                        string[] cks = arr[i].Split(',');
                        for (int j = 0; j < dgdinfo.Rows.Count; j++)
                        {
                            if (dgdinfo.Rows[j].Cells[0].FormattedValue.ToString() == cks[0])
                            {
                                dgdinfo.Rows[j].Cells[3].Value = cks[1];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：loadDgvValue() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }
        //============================================================
        /// <summary>
        /// 产品类型发生变化：重建参数表和子类型
        /// </summary>
        private void producttype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A null SelectedValue occurs while the box is being rebound, and the handler then
                // does nothing.
                if (producttype.SelectedValue != null && GetFirstChange())
                {
                    SelectedChange();
                    GetSubProductType();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：producttype_SelectedIndexChanged() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 绑定中途（值还是ValueObject本身）或选中"请选择..."时不重建
        /// </summary>
        private bool GetFirstChange()
        {
            try
            {
                // The skip applies only while SelectedValue is still a ValueObject instance and
                // that item's Value is "0"; in every other case, including a plain string "0", the
                // method returns true.
                if (producttype.SelectedValue.GetType().Name.Equals("ValueObject"))
                {
                    ValueObject av = producttype.SelectedItem as ValueObject;
                    if (av.Value.ToString().Equals("0"))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetFirstChange() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
        //============================================================
        /// <summary>
        /// 获取产品的子类型
        /// </summary>
        private void GetSubProductType()
        {
            try
            {
                Store_CommonSubProducttype_Par_Expand PAR = new Store_CommonSubProducttype_Par_Expand();
                PAR.producttypeid.Value = producttype.SelectedValue.ToString();
                DataSet rs = Store_CommonSubProducttype_Par.query("up_Store_GetSubProducttype_query", PAR.up_Store_GetSubProducttype_query_Para, GeneralMethod.conn);
                // When the query returns rows, a "请选择..." row with guid "0" is put first; an empty
                // or missing result falls back to the placeholder-only list, so check rejects any
                // save until a real subtype is chosen.
                if (rs != null && rs.Tables.Count != 0 && rs.Tables[0].Rows.Count != 0)
                {
                    DataRow drnew = rs.Tables[0].NewRow();
                    drnew["subproductname"] = "请选择...";
                    drnew["guid"] = "0";
                    rs.Tables[0].Rows.InsertAt(drnew, 0);
                    subproducttype.DisplayMember = "subproductname";
                    subproducttype.ValueMember = "guid";
                    subproducttype.DataSource = rs.Tables[0].DefaultView;
                }
                else
                {
                    BindSubProducttype();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetSubProductType() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //============================================================
        /// <summary>
        /// 按产品类型生成附加参数表，值列txt可编辑
        /// </summary>
        private void SelectedChange()
        {
            // The clear runs before the try so the old parameter grid is gone even if the query
            // below fails.
            dgdinfo.Columns.Clear();
            try
            {
                Store_Product_Par_Expand PAR = new Store_Product_Par_Expand();
                PAR.producttype.Value = int.Parse(producttype.SelectedValue.ToString());
                DataSet rs = Store_Product_Par.query("up_Store_ProductXSetANDKeysValues_query", PAR.up_Store_ProductXSetANDKeysValues_query_Para, GeneralMethod.conn);
                if (rs != null && rs.Tables.Count != 0 && rs.Tables[0].Rows.Count != 0)
                {
                    dgdinfo.DataSource = rs.Tables[0];
                }
                else
                {
                    // With no parameters for this type the grid is left empty and txt is not
                    // added, so getXsetinfo produces "" and loadDgvValue does nothing.
                    dgdinfo.DataSource = null;
                    return;
                }
                dgdinfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dgdinfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdinfo.AllowUserToAddRows = false;
                dgdinfo.MultiSelect = false;
                // Columns 0 and 1 are hidden; column 0 holds the key that getXsetinfo and
                // loadDgvValue match on, and column 2 is the read-only name label.
                dgdinfo.Columns[0].Visible = false;
                dgdinfo.Columns[1].Visible = false;
                dgdinfo.Columns[2].Width = 120;
                dgdinfo.Columns[2].DefaultCellStyle.Font = new Font(Font, FontStyle.Bold);
                dgdinfo.Columns[2].ReadOnly = true;
                dgdinfo.Columns[2].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionForeColor = Color.Black;
                dgdinfo.Columns[2].DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
                dgdinfo.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // txt is appended after the query's columns and is the only editable one, limited
                // to 50 characters per value.
                dgdinfo.Columns.Add(txt);
                txt.DefaultCellStyle.Padding = new Padding(2);
                txt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                txt.DefaultCellStyle.SelectionBackColor = Color.LightGray;
                txt.DefaultCellStyle.SelectionForeColor = Color.Black;
                txt.MaxInputLength = 50;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：SelectedChange() \r\n错误内容：" + ex.Message.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        /// ------------------------------------------------------------
        #region 其它辅助函数
        //============================================================
        /// <summary>
        /// 生成拼音码
        /// </summary>
        private void productname_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Names that are empty or all spaces clear the pinyin code instead of converting;
                // any conversion error also leaves it empty.
                productpy.Text = productname.Text.Trim().Length > 0 ? GeneralMethod.getStringToPY(productname.Text) : "";
            }
            catch (Exception)
            {
                productpy.Text = "";
            }
        }
        //============================================================
        /// <summary>
        /// 验证数据（与添加新产品相同，重名时不算本产品）
        /// </summary>
        private bool check()
        {
            StringBuilder stb = new StringBuilder();
            bool ckflag = true;
            // ckflag tracks only name, type and subtype; the other checks add messages without
            // touching it, but any message at all still makes the method return false.
            bool b1 = false, b2 = false;
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(productname.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[产品名称]!\r\n");
                ckflag = false;
            }
            if (telteZo.Common.safeFilter(productpy.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[产品拼音码]!\r\n");
            }
            if (producttype.SelectedValue == null || producttype.SelectedValue.Equals("0"))
            {
                stb.Append("-请选择[产品类型]!\r\n");
                ckflag = false;
            }
            if (subproducttype.SelectedValue == null || subproducttype.SelectedValue.Equals("0"))
            {
                stb.Append("-请选择[产品子类型]!\r\n");
                ckflag = false;
            }
            // The duplicate query runs only when name, type and subtype are all present, because
            // it needs the parsed type id and the subtype guid.
            if (ckflag)
            {
                if (isSameProductName(productname.Text.Trim().ToLower(), int.Parse(producttype.SelectedValue.ToString()), subproducttype.SelectedValue.ToString(), productstandard.Text.Trim().ToLower()))
                {
                    stb.Append("-此规格的产品已经存在，请您重新生成新的产品参数!\r\n");
                }
            }
            if (unitid.SelectedValue == null || unitid.SelectedValue.Equals("0"))
            {
                stb.Append("-请填写[产品单位]!\r\n");
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(productprice.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[产品价格]!\r\n");
            }
            else if (productprice.Text.IndexOf('.') > 0)
            {
                if (!telteZo.Common.IsValidPrice3bit(productprice.Text))
                {
                    stb.Append("-[产品价格]输入不正确，请您重新输入!\r\n");
                }
            }
            else if (!telteZo.Common.IsValidNumberValue(productprice.Text))
            {
                stb.Append("-[产品价格]必须是数值，请您重新输入!\r\n");
            }
            //--------------------------------------------------------
            if (telteZo.Common.safeFilter(upbounds.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[库存上限]!\r\n");
            }
            else if (!telteZo.Common.IsValidNumberValue(upbounds.Text))
            {
                stb.Append("-[库存上限]必须是数值，请您重新输入!\r\n");
            }
            else
            {
                b1 = true;
            }
            if (telteZo.Common.safeFilter(downbounds.Text).Trim().Length <= 0)
            {
                stb.Append("-请填写[库存下限]!\r\n");
            }
            else if (!telteZo.Common.IsValidNumberValue(downbounds.Text))
            {
                stb.Append("-[库存下限]必须是数值，请您重新输入!\r\n");
            }
            else
            {
                b2 = true;
            }
            // The bounds are compared only when both passed the number check; for example an upper
            // bound of 5 with a lower bound of 10 adds this message.
            if (b1 && b2 && int.Parse(upbounds.Text) < int.Parse(downbounds.Text))
            {
                stb.Append("-[库存上限]不能小于[库存下限],请重设!\r\n");
            }
            //--------------------------------------------------------
            if (stb.Length > 0)
            {
                stb.Insert(0, "瑞锋提示:\r\n");
                MessageBox.Show(stb.ToString(), @"瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        //============================================================
        /// <summary>
        /// 检查除本产品外相同名字、类型、子类型和规格的产品是否存在
        /// </summary>
        private bool isSameProductName(string productname, int producttype, string subproducttype, string productstandard)
        {
            try
            {
                Store_Product_Par_Expand PAR = new Store_Product_Par_Expand();
                PAR.id.Value = int.Parse(strID);
                // Name, subtype and standard are trimmed and lowercased, so names that differ only
                // in case or surrounding spaces count as duplicates.
                PAR.productname.Value = productname.Trim().ToLower();
                PAR.producttype.Value = producttype;
                PAR.pothera.Value = subproducttype.Trim().ToLower();
                PAR.productstandard.Value = productstandard.Trim().ToLower();
                DataSet ds = Store_Product_Par.query("up_Store_CommonProductIsSame_update_query", PAR.up_Store_CommonProductIsSame_update_query_Para, GeneralMethod.conn);
                return ds.Tables[0].Rows.Count > 0;
            }
            catch (Exception)
            {
                // 查询失败时按重名处理，不保存
                return true;
            }
        }
        //============================================================
        #endregion
    }
}
