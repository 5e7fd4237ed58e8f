/*
 * Runs a product management window: a category tree on the left, a paged product grid on the right
 * and, under the grid, a parameter grid for the current product row. Load builds the tree from
 * category tables, re-expands the product-type nodes saved in arryExpand, then fills the product
 * grid with a filter from getWhere. Selecting a node writes type and sub-type ids into hidden
 * labels, which getWhere, the add/edit buttons and the product dialog all read. Most actions that
 * change data call the Load handler again, which rebuilds the tree and clears the type filter, so
 * the grid goes back to listing every active product.
 */
#region Using directives

using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
//--
using telteZo.PridavexForms;
using welviRa;
using welviRa.DA;
using telteZo.RefoCtrls;
#endregion

namespace CommonProduct_info.UI
{
    public class Pridavex_FormCommonProduct_list : PridavexFormOp2
    {
        private IContainer components = null;

        public Pridavex_FormCommonProduct_list()
        {
            // InitializeComponent has to run first, because the lines below use Title and txt,
            // which only exist once it has run.
            InitializeComponent();

            this.Title.Text = "产品管理";
            this.Title.Font = new Font(this.Font, FontStyle.Bold);
            // txt is not part of any grid at design time; LoadDgv appends it to dgdinfo as the
            // value column, so these settings travel with it.
            this.txt.ToolTipText = "双击此单元格，可编辑";

            this.txt.CellTemplate.Style.BackColor = Color.White;
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu, image list and tooltip created in
            // InitializeComponent, so disposing it releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private SplitContainer splitContainer;
        private TreeView treeView;
        private DataGridView dgdPro;
        private Panel pnlTools;
        private RefoPageNav refoPageNav;
        private ToolStrip toolStrip1;
        private ToolStripButton btnAllSelect;
        private ToolStripButton btnDelSelected;
        private ImageList imglistTree;
        private Label subproducttype;
        private Label producttype;
        private Panel panel1;
        private Label lblIndex;
        private Label lblProducttypeid;
        private Label lblSubProducttypeid;
        public Panel panel19;
        public Button btnDelete;
        public Button btnAdd;
        private ContextMenuStrip cmsTree;
        private ToolStripMenuItem 刷新ToolStripMenuItem;
        /// <summary>
        /// The root text and each product-type text are appended to this list every time the tree
        /// is built, and nothing clears it between reloads.
        /// </summary>
        private ArrayList arryList = new ArrayList();
        private DataGridViewTextBoxColumn txt;
        private ToolStripButton btnUpdatePro;
        private CheckBox chkIsDel;
        private ToolStripButton btnAddPro;
        private Label lblDgdProIndex;
        private Panel panel3;
        private GroupBox groupBox1;
        private DataGridView dgdinfo;
        private Panel panel2;
        private UserControl tmp = null;
        /// <summary>
        /// 当节点打开时，确保当下次进入窗体时，这些节点仍然是打开的
        /// </summary>
        private ArrayList arryExpand = new ArrayList();
        /// <summary>
        /// True except while Load re-expands saved nodes. The expand handler adds indexes only when
        /// this is true, so replaying a saved expansion does not record the same index again.
        /// </summary>
        private bool bIsAdd = true;
        /// <summary>
        /// Starts at -1 and only changes through the treeLevel setter.
        /// </summary>
        private int _treeLevel = -1;
        /// <summary>
        /// The node currently highlighted by TreeSelectedColor. It still points at a node from the
        /// previous tree after BindRootTree clears and rebuilds it; resetting that detached node's
        /// colors has no visible effect.
        /// </summary>
        private TreeNode _treeNode = null;

        /// <summary>
        /// 选择的TreeNode级别
        /// 0 - 根节点; 1 - 产品类型节点; 2 - 产品子类型节点
        /// </summary>
        public int treeLevel
        {
            get { return _treeLevel; }
            set { _treeLevel = value; }
        }

        /// <summary>
        /// 用于保存上次选中的TreeNode
        /// </summary>
        public TreeNode treeNode
        {
            get { return _treeNode; }
            set { _treeNode = value; }
        }
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Builds the layout: the left split panel holds the tree and a bottom strip with
        /// add/disable buttons, the deleted-filter checkbox and hidden id labels. The right split
        /// panel stacks the toolbar, the product grid, the pager and the parameter group. The
        /// events for the tree, buttons, checkbox and grid are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pridavex_FormCommonProduct_list));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkIsDel = new System.Windows.Forms.CheckBox();
            this.lblIndex = new System.Windows.Forms.Label();
            this.lblProducttypeid = new System.Windows.Forms.Label();
            this.lblSubProducttypeid = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.treeView = new System.Windows.Forms.TreeView();
            this.cmsTree = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imglistTree = new System.Windows.Forms.ImageList(this.components);
            this.dgdPro = new System.Windows.Forms.DataGridView();
            this.refoPageNav = new telteZo.RefoCtrls.RefoPageNav();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgdinfo = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.lblDgdProIndex = new System.Windows.Forms.Label();
            this.subproducttype = new System.Windows.Forms.Label();
            this.producttype = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnAddPro = new System.Windows.Forms.ToolStripButton();
            this.btnAllSelect = new System.Windows.Forms.ToolStripButton();
            this.btnDelSelected = new System.Windows.Forms.ToolStripButton();
            this.btnUpdatePro = new System.Windows.Forms.ToolStripButton();
            this.txt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cmsTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdPro)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).BeginInit();
            this.pnlTools.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pUp
            // 
            this.pUp.Controls.Add(this.splitContainer);
            this.pUp.Size = new System.Drawing.Size(908, 584);
            // 
            // splitContainer
            // 
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Font = new System.Drawing.Font("宋体", 9F);
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            this.splitContainer.Panel1.Controls.Add(this.treeView);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.Controls.Add(this.dgdPro);
            this.splitContainer.Panel2.Controls.Add(this.refoPageNav);
            this.splitContainer.Panel2.Controls.Add(this.panel3);
            this.splitContainer.Panel2.Controls.Add(this.panel2);
            this.splitContainer.Panel2.Controls.Add(this.pnlTools);
            this.splitContainer.Size = new System.Drawing.Size(908, 584);
            this.splitContainer.SplitterDistance = 228;
            this.splitContainer.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkIsDel);
            this.panel1.Controls.Add(this.lblIndex);
            this.panel1.Controls.Add(this.lblProducttypeid);
            this.panel1.Controls.Add(this.lblSubProducttypeid);
            this.panel1.Controls.Add(this.panel19);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 494);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(226, 88);
            this.panel1.TabIndex = 1;
            // 
            // chkIsDel
            // 
            this.chkIsDel.AutoSize = true;
            this.chkIsDel.Checked = true;
            this.chkIsDel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIsDel.Location = new System.Drawing.Point(35, 49);
            this.chkIsDel.Name = "chkIsDel";
            this.chkIsDel.Size = new System.Drawing.Size(96, 16);
            this.chkIsDel.TabIndex = 27;
            this.chkIsDel.Text = "是否过滤禁用";
            this.toolTip1.SetToolTip(this.chkIsDel, "“打勾”表示过滤禁用的项；反之，不过滤禁用的项；");
            this.chkIsDel.UseVisualStyleBackColor = true;
            this.chkIsDel.CheckedChanged += new System.EventHandler(this.chkIsDel_CheckedChanged);
            // 
            // lblIndex
            // 
            this.lblIndex.AutoSize = true;
            this.lblIndex.Location = new System.Drawing.Point(170, 71);
            this.lblIndex.Name = "lblIndex";
            this.lblIndex.Size = new System.Drawing.Size(0, 12);
            this.lblIndex.TabIndex = 26;
            this.lblIndex.Visible = false;
            // 
            // lblProducttypeid
            // 
            this.lblProducttypeid.AutoSize = true;
            this.lblProducttypeid.Location = new System.Drawing.Point(15, 71);
            this.lblProducttypeid.Name = "lblProducttypeid";
            this.lblProducttypeid.Size = new System.Drawing.Size(0, 12);
            this.lblProducttypeid.TabIndex = 25;
            this.lblProducttypeid.Visible = false;
            // 
            // lblSubProducttypeid
            // 
            this.lblSubProducttypeid.AutoSize = true;
            this.lblSubProducttypeid.Location = new System.Drawing.Point(42, 71);
            this.lblSubProducttypeid.Name = "lblSubProducttypeid";
            this.lblSubProducttypeid.Size = new System.Drawing.Size(0, 12);
            this.lblSubProducttypeid.TabIndex = 24;
            this.lblSubProducttypeid.Visible = false;
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.Gainsboro;
            this.panel19.Location = new System.Drawing.Point(27, 8);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(180, 2);
            this.panel19.TabIndex = 23;
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.Color.Blue;
            this.btnDelete.Location = new System.Drawing.Point(126, 19);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 23);
            this.btnDelete.TabIndex = 22;
            this.btnDelete.Text = "禁 用";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.ForeColor = System.Drawing.Color.Blue;
            this.btnAdd.Location = new System.Drawing.Point(35, 19);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(71, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "添 加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // treeView
            // 
            this.treeView.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView.ContextMenuStrip = this.cmsTree;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HotTracking = true;
            this.treeView.ImageKey = "ATL_Consumer.gif";
            this.treeView.ImageList = this.imglistTree;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.SelectedImageKey = "ATL_Consumer.gif";
            this.treeView.Size = new System.Drawing.Size(226, 582);
            this.treeView.TabIndex = 0;
            //树节的收缩展开时间
            this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            // 
            // cmsTree
            // 
            this.cmsTree.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.刷新ToolStripMenuItem});
            this.cmsTree.Name = "cmsTree";
            this.cmsTree.Size = new System.Drawing.Size(101, 26);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.刷新ToolStripMenuItem.Text = "刷 新";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // imglistTree
            // 
            // No image strip ships with the tree: the list stays empty and the nodes' image keys show no image.
            this.imglistTree.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // dgdPro
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.dgdPro.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgdPro.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgdPro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgdPro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgdPro.GridColor = System.Drawing.Color.Gray;
            this.dgdPro.Location = new System.Drawing.Point(0, 30);
            this.dgdPro.Name = "dgdPro";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgdPro.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgdPro.RowTemplate.Height = 23;
            this.dgdPro.Size = new System.Drawing.Size(674, 325);
            this.dgdPro.TabIndex = 55;
            this.dgdPro.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgdPro_RowEnter);
            // 
            // refoPageNav
            // 
            this.refoPageNav.BackColor = System.Drawing.Color.Transparent;
            this.refoPageNav.BackGround = null;
            this.refoPageNav.BgColor = System.Drawing.Color.Transparent;
            this.refoPageNav.ConString = null;
            this.refoPageNav.Ctr = null;
            this.refoPageNav.CtrType = telteZo.RefoCtrls.RefoPageNav.CtrTypLib.DataGridView;
            this.refoPageNav.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.refoPageNav.iColXuHao = -1;
            this.refoPageNav.Location = new System.Drawing.Point(0, 355);
            this.refoPageNav.Name = "refoPageNav";
            this.refoPageNav.Order = null;
            this.refoPageNav.PageSize = 0;
            this.refoPageNav.Size = new System.Drawing.Size(674, 19);
            this.refoPageNav.SplitColor = System.Drawing.Color.White;
            this.refoPageNav.TabIndex = 1;
            this.refoPageNav.Table = null;
            this.refoPageNav.TextColor = System.Drawing.SystemColors.ControlText;
            this.refoPageNav.Where = null;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 374);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(674, 198);
            this.panel3.TabIndex = 57;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgdinfo);
            this.groupBox1.Location = new System.Drawing.Point(6, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 188);
            this.groupBox1.TabIndex = 57;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "产品附属参数查看";
            // 
            // dgdinfo
            // 
            this.dgdinfo.AllowUserToResizeRows = false;
            this.dgdinfo.BackgroundColor = System.Drawing.Color.White;
            this.dgdinfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgdinfo.ColumnHeadersVisible = false;
            this.dgdinfo.GridColor = System.Drawing.Color.SteelBlue;
            this.dgdinfo.Location = new System.Drawing.Point(110, 13);
            this.dgdinfo.Name = "dgdinfo";
            this.dgdinfo.RowHeadersVisible = false;
            this.dgdinfo.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgdinfo.RowTemplate.Height = 23;
            this.dgdinfo.Size = new System.Drawing.Size(357, 169);
            this.dgdinfo.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 572);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(674, 10);
            this.panel2.TabIndex = 56;
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.lblDgdProIndex);
            this.pnlTools.Controls.Add(this.subproducttype);
            this.pnlTools.Controls.Add(this.producttype);
            this.pnlTools.Controls.Add(this.toolStrip1);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(674, 30);
            this.pnlTools.TabIndex = 54;
            // 
            // lblDgdProIndex
            // 
            this.lblDgdProIndex.AutoSize = true;
            this.lblDgdProIndex.Location = new System.Drawing.Point(300, 7);
            this.lblDgdProIndex.Name = "lblDgdProIndex";
            this.lblDgdProIndex.Size = new System.Drawing.Size(0, 12);
            this.lblDgdProIndex.TabIndex = 25;
            this.lblDgdProIndex.Visible = false;
            // 
            // subproducttype
            // 
            this.subproducttype.AutoSize = true;
            this.subproducttype.Location = new System.Drawing.Point(535, 7);
            this.subproducttype.Name = "subproducttype";
            this.subproducttype.Size = new System.Drawing.Size(0, 12);
            this.subproducttype.TabIndex = 24;
            this.subproducttype.Visible = false;
            // 
            // producttype
            // 
            this.producttype.AutoSize = true;
            this.producttype.Location = new System.Drawing.Point(470, 7);
            this.producttype.Name = "producttype";
            this.producttype.Size = new System.Drawing.Size(0, 12);
            this.producttype.TabIndex = 23;
            this.producttype.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnAddPro,
            this.btnAllSelect,
            this.btnDelSelected,
            this.btnUpdatePro});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(674, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnAddPro
            // 
            this.btnAddPro.Image = global::CommonProduct_info.Properties.Resources.add;
            this.btnAddPro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAddPro.Name = "btnAddPro";
            this.btnAddPro.Size = new System.Drawing.Size(55, 22);
            this.btnAddPro.Text = "添 加";
            this.btnAddPro.Click += new System.EventHandler(this.btnAddPro_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Image = global::CommonProduct_info.Properties.Resources.FullStar;
            this.btnAllSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(55, 22);
            this.btnAllSelect.Text = "全 选";
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnDelSelected
            // 
            this.btnDelSelected.Image = global::CommonProduct_info.Properties.Resources.cas;
            this.btnDelSelected.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelSelected.Name = "btnDelSelected";
            this.btnDelSelected.Size = new System.Drawing.Size(55, 22);
            this.btnDelSelected.Text = "删 除";
            this.btnDelSelected.Click += new System.EventHandler(this.btnDelSelected_Click);
            // 
            // btnUpdatePro
            // 
            this.btnUpdatePro.Image = global::CommonProduct_info.Properties.Resources.edit;
            this.btnUpdatePro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpdatePro.Name = "btnUpdatePro";
            this.btnUpdatePro.Size = new System.Drawing.Size(55, 22);
            this.btnUpdatePro.Text = "修 改";
            this.btnUpdatePro.Click += new System.EventHandler(this.btnUpdatePro_Click);
            // 
            // txt
            // 
            this.txt.HeaderText = "";
            this.txt.Name = "txt";
            // 
            // Pridavex_FormCommonProduct_list
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 647);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Pridavex_FormCommonProduct_list";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品管理";
            this.Load += new System.EventHandler(this.Refo_FormCommonProduct_list_Load);
            this.pUp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pTitleImg)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.cmsTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdPro)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgdinfo)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Refo_FormCommonProduct_list_Load(object sender, EventArgs e)
        {
            //--加载treeView
            try
            {
                // Rebuilding the tree clears the visible type/sub-type labels but not
                // lblProducttypeid, lblSubProducttypeid or lblIndex, and the add/disable buttons
                // end up disabled until a node is picked again.
                BindRootTree();

                // The root's text excludes it in treeView_AfterExpand, so expanding it changes no
                // icon and records no index. If BindRootTree failed and left no nodes, this
                // indexing throws and the catch below shows the message.
                treeView.Nodes[0].Expand();//--显示到第一层

                // arryExpand holds the child indexes under the root, not node names. If categories
                // are added or removed between reloads, a saved index can point at a different
                // node or fall outside the range; one outside the range is skipped.
                if (arryExpand.Count > 0)
                {
                    foreach (int i in arryExpand)
                    {
                        if (i >= treeView.Nodes[0].Nodes.Count)
                        {
                            continue;
                        }
                        // Expand raises AfterExpand at once. With bIsAdd false, the handler still
                        // switches the icon to the open folder but does not push the index again.
                        bIsAdd = false;
                        treeView.Nodes[0].Nodes[i].Expand();
                        bIsAdd = true;
                    }
                }

                // getWhere runs after BindRootTree has emptied the type labels, so it returns only
                // the isaction filter and the grid lists all active products.
                LoadDgdpro(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：Refo_FormCommonProduct_list_Load() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        #region meth
        /// <summary>
        /// 绑定根节点数据
        /// </summary>
        public void BindRootTree()
        {
            try
            {
                // Both buttons stay disabled until TreeNodeSelected enables them for a level-1 or
                // level-2 node.
                btnAdd.Enabled = false;//增加
                btnDelete.Enabled = false;//删除
                this.producttype.Text = "";
                this.subproducttype.Text = "";
                treeView.Nodes.Clear();
                TreeNode tNode = new TreeNode();
                // The root's Name is the guid of the category row whose chinaname matches. That
                // guid becomes the key used to find the product types below it. An empty result
                // makes the child filter look for rows with an empty categoryGUID.
                tNode.Name = GetCurNodeID("产品类型");
                tNode.Text = "全部产品类型";
                tNode.ToolTipText = "全部产品类型";
                tNode.ImageKey = "ATL_Consumer.gif";
                tNode.SelectedImageKey = "ATL_Consumer.gif";
                arryList.Add("全部产品类型");
                // Tag marks the depth as "0", "1" or "2" for the root, product-type and sub-type
                // nodes. The selection logic uses node.Level rather than Tag.
                tNode.Tag = "0";
                // The children are added before the root joins the TreeView, so the tree is filled
                // in one step.
                GetDirectorylistsTreeView(tNode.Name, tNode);
                treeView.Nodes.Add(tNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：BindRootTree() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 获取当前树节点的ID
        /// </summary>
        /// <param name="CategoryName">节点名称</param>
        /// <returns></returns>
        private string GetCurNodeID(string CategoryName)
        {
            try
            {
                // Trim runs before any query, so a null name throws and falls into the catch,
                // which returns "" like a blank name does.
                if (CategoryName.Trim().Length <= 0)
                {
                    return "";
                }

                // The whole category table is fetched and narrowed in memory through
                // DefaultView.RowFilter; only the first matching row's guid is used.
                DataSet ds = Store_CommonSubProducttype_Par.query("up_CategoryAll_query", GeneralMethod.conn);
                ds.Tables[0].DefaultView.RowFilter = " chinaname='" + CategoryName + "'";
                // A missing category shows a warning and returns "", so BindRootTree still adds a
                // root with that empty Name.
                if (ds.Tables[0].DefaultView == null || ds.Tables[0].DefaultView.Count == 0)
                {
                    MessageBox.Show("对不起，数据有误，请联系管理员!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return "";
                }
                else
                {
                    return ds.Tables[0].DefaultView[0]["guid"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetCurNodeID() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
                return "";
            }
        }

        /// <summary>
        /// 遍历根节点并向该节点添加新的节点
        /// </summary>
        /// <param name="parentId">根节点的guid</param>
        /// <param name="parentNode">根节点</param>
        private void GetDirectorylistsTreeView(string parentId, TreeNode parentNode)
        {
            try
            {
                // Fetches every category value and narrows it with RowFilter to active values
                // under this category. Sorting by serialnumber fixes the order of the product-type
                // nodes, and so the child indexes that arryExpand stores.
                DataSet ds = Store_CommonSubProducttype_Par.query("up_CategoryvalueAll_query", GeneralMethod.conn);
                ds.Tables[0].DefaultView.RowFilter = " categoryGUID='" + parentId + "' AND isaction=0";
                ds.Tables[0].DefaultView.Sort = " serialnumber ASC";
                if (ds.Tables[0].DefaultView.Count == 0)
                {
                    return;
                }

                // With three active values whose serialnumbers are 1, 2 and 3, the root gets three
                // children with Names "1", "2" and "3". Each one triggers its own sub-type query
                // through GetCategoryType.
                for (int i = 0; i < ds.Tables[0].DefaultView.Count; i++)
                {
                    TreeNode tNode = new TreeNode();
                    tNode.Text = ds.Tables[0].DefaultView[i]["itemvalue"].ToString();
                    // The node Name holds serialnumber, not a guid. TreeNodeSelected copies it
                    // into lblProducttypeid, and getWhere later parses it as the integer product
                    // type id.
                    tNode.Name = ds.Tables[0].DefaultView[i]["serialnumber"].ToString();
                    tNode.ImageKey = "astreeview_folder.gif";
                    tNode.SelectedImageKey = "astreeview_folder.gif";
                    tNode.ToolTipText = ds.Tables[0].DefaultView[i]["itemvalue"].ToString();
                    arryList.Add(ds.Tables[0].DefaultView[i]["itemvalue"].ToString());
                    tNode.Tag = "1";
                    parentNode.Nodes.Add(tNode);
                    GetCategoryType(tNode.Name, tNode);//--如果不需要成套产品类型够选者使用这一句话
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetDirectorylistsTreeView() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 遍历所有的产品类型节点，寻找他的每一个子节点
        /// </summary>
        /// <param name="parentId">产品类型的serialnumber</param>
        /// <param name="parentNode">操作的节点</param>
        private void GetCategoryType(string parentId, TreeNode parentNode)
        {
            try
            {
                // Clearing first lets this method refill a product-type node that already has
                // children without duplicating them.
                parentNode.Nodes.Clear();
                // The full sub-type table is queried on every call and filtered in memory. With
                // one product-type node per value, building the tree runs this query once per
                // type.
                DataSet dsCommon = Store_CommonSubProducttype_Par.query("up_CommonSubProducttype_All_query", GeneralMethod.conn);
                // When the checkbox is ticked, only active sub-types (isaction=0) are shown.
                // Unticked, disabled ones are listed too and get the del.gif image below.
                dsCommon.Tables[0].DefaultView.RowFilter = chkIsDel.Checked ? " producttypeid='" + parentId + "' AND isaction=0 " : " producttypeid='" + parentId + "'";
                // Newest sub-types come first because the view is sorted on inputtime descending.
                dsCommon.Tables[0].DefaultView.Sort = " inputtime DESC";

                if (dsCommon.Tables[0].DefaultView == null || dsCommon.Tables[0].DefaultView.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < dsCommon.Tables[0].DefaultView.Count; i++)
                {
                    TreeNode tNode = new TreeNode();
                    tNode.Text = dsCommon.Tables[0].DefaultView[i]["subproductname"].ToString();
                    tNode.Name = dsCommon.Tables[0].DefaultView[i]["guid"].ToString();
                    // Any isaction other than "0" gets the del.gif image key. TreeNodeSelected
                    // reads that key to keep the disable button off for nodes that are already
                    // disabled.
                    tNode.ImageKey = dsCommon.Tables[0].DefaultView[i]["isaction"].ToString().Equals("0") ? "astreeview_node.gif" : "del.gif";
                    tNode.SelectedImageKey = dsCommon.Tables[0].DefaultView[i]["isaction"].ToString().Equals("0") ? "astreeview_node.gif" : "del.gif";
                    tNode.ToolTipText = dsCommon.Tables[0].DefaultView[i]["subproductname"].ToString();
                    tNode.Tag = "2";
                    parentNode.Nodes.Add(tNode);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：GetCategoryType() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        #endregion

        #region treeView的操作
        /// <summary>
        /// 展开某一级节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The test skips the root by its text and disabled sub-types by their image.
                // Sub-type nodes have no children and cannot expand, so in practice only
                // product-type nodes are recorded.
                if (e.Node.Text != "全部产品类型" && e.Node.ImageKey != "del.gif")
                {
                    e.Node.ImageKey = "astreeview_folder_open.gif";
                    e.Node.SelectedImageKey = "astreeview_folder_open.gif";
                    if (bIsAdd)
                    {
                        // Stores the node's position under the root, not its Name. Load expands
                        // whatever node sits at that position after the next rebuild.
                        arryExpand.Add(e.Node.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterExpand() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 收缩某一级节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (e.Node.Text != "全部产品类型" && e.Node.ImageKey != "del.gif")
                {
                    e.Node.ImageKey = "astreeview_folder.gif";
                    e.Node.SelectedImageKey = "astreeview_folder.gif";
                    if (bIsAdd)
                    {
                        // ArrayList.Remove drops only the first matching boxed int. If an index
                        // was stored twice, for example by btnAdd_Click for a node that was
                        // already open, one collapse leaves one copy saved.
                        arryExpand.Remove(e.Node.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterCollapse() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 树节点选择后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // The labels have to be updated before getWhere runs on the next line, because
                // getWhere reads the producttype and subproducttype labels this call sets.
                TreeNodeSelected(e.Node);
                LoadDgdpro(getWhere());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：treeView_AfterSelect() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 根据选择的树节点设置两个Button的属性
        /// </summary>
        /// <param name="node">树节点</param>
        private void TreeNodeSelected(TreeNode node)
        {
            try
            {
                // Level 0 clears every id and the grid filter. Level 1 allows adding a sub-type
                // under this product type and records its index for re-expansion. Level 2 switches
                // btnAdd into edit mode and fills both ids from the node and its parent.
                switch (node.Level)
                {
                    case 0:
                        btnAdd.Enabled = false;
                        btnAdd.Text = "添 加";
                        btnDelete.Enabled = false;
                        lblIndex.Text = "";
                        lblProducttypeid.Text = "";
                        lblSubProducttypeid.Text = "";
                        this.producttype.Text = "";
                        this.subproducttype.Text = "";
                        TreeSelectedColor(node);
                        break;
                    case 1:
                        btnAdd.Enabled = true;
                        btnAdd.Text = "添 加";
                        btnDelete.Enabled = false;
                        // lblIndex is read by btnAdd_Click so the product-type node can be
                        // reopened after the form reloads.
                        lblIndex.Text = node.Index.ToString();
                        lblProducttypeid.Text = node.Name;
                        lblSubProducttypeid.Text = "";
                        this.producttype.Text = lblProducttypeid.Text;
                        this.subproducttype.Text = "";
                        TreeSelectedColor(node);
                        break;
                    case 2:
                        // btnAdd_Click picks its mode by comparing this text against the add
                        // caption, so both captions must stay identical to the strings used there.
                        btnAdd.Text = "修 改";
                        btnAdd.Enabled = true;
                        // A sub-type that already shows del.gif cannot be disabled again from
                        // here.
                        btnDelete.Enabled = node.SelectedImageKey.Equals("del.gif") ? false : true;
                        lblIndex.Text = "";
                        lblProducttypeid.Text = node.Parent.Name;
                        lblSubProducttypeid.Text = node.Name;
                        this.producttype.Text = lblProducttypeid.Text;
                        this.subproducttype.Text = lblSubProducttypeid.Text;
                        TreeSelectedColor(node);
                        break;
                    default:
                        btnAdd.Enabled = false;
                        btnAdd.Text = "添 加";
                        btnDelete.Enabled = false;
                        lblIndex.Text = "";
                        lblProducttypeid.Text = "";
                        lblSubProducttypeid.Text = "";
                        this.producttype.Text = "";
                        this.subproducttype.Text = "";
                        treeNode = null;//--如果删除了一项，在刷新数据是如果没有清空原来选中的值的话，再刷新时就会出现无数据的情况
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：TreeNodeSelected() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 修改TreeNode被选中时的BackColor和ForeColor
        /// </summary>
        /// <param name="tNode"></param>
        private void TreeSelectedColor(TreeNode tNode)
        {
            try
            {
                // Only one node is highlighted at a time: the previous one goes back to default
                // colors before the new one is painted and remembered.
                if (treeNode != null)
                {
                    treeNode.BackColor = Color.Empty;
                    treeNode.ForeColor = Color.Black;
                }

                tNode.BackColor = Color.LightBlue;
                tNode.ForeColor = Color.White;

                treeNode = tNode;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：TreeSelectedColor() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }
        #endregion

        #region Btn事件

        /// <summary>
        /// 产品子类型的添加与修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Add mode needs a product type; the dialog receives its serialnumber as a string.
                if (btnAdd.Text.Equals("添 加") && lblProducttypeid.Text.Trim().Length > 0)
                {
                    Pridavex_FormCommonSubProduct_info form1 = new Pridavex_FormCommonSubProduct_info(lblProducttypeid.Text);

                    try
                    {
                        // Any result other than Cancel counts as saved and triggers a reload. An
                        // exception thrown from the dialog is dropped without a message.
                        if (form1.ShowDialog() != DialogResult.Cancel)
                        {
                            // Saving lblIndex before the reload makes Load expand this product
                            // type, so the new sub-type is visible. bIsAdd is always true here,
                            // since it is only false inside Load's own loop.
                            if (bIsAdd && lblIndex.Text.Trim().Length > 0)
                            {
                                arryExpand.Add(int.Parse(lblIndex.Text));
                            }

                            Refo_FormCommonProduct_list_Load(sender, e);

                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
                else if (lblProducttypeid.Text.Trim().Length > 0 && lblSubProducttypeid.Text.Trim().Length > 0)
                {
                    // Edit mode passes both the product type and the sub-type guid. It is reached
                    // when the caption is not the add caption, or when the type id is empty.
                    Pridavex_FormCommonSubProduct_info form1 = new Pridavex_FormCommonSubProduct_info(lblProducttypeid.Text, lblSubProducttypeid.Text);

                    try
                    {
                        if (form1.ShowDialog() != DialogResult.Cancel)
                        {
                            Refo_FormCommonProduct_list_Load(sender, e);
                        }
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAdd_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 禁用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an explicit No cancels; closing the box any other way gives no No result
                // and continues.
                if (MessageBox.Show("真的要删除吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                if (lblSubProducttypeid.Text.Trim().Length > 0)
                {
                    Store_CommonSubProducttype_Par_Expand temStore_CommonSubProducttype_Par_Expand = new Store_CommonSubProducttype_Par_Expand();
                    temStore_CommonSubProducttype_Par_Expand.guid.Value = lblSubProducttypeid.Text;
                    // Disabling is a flag change: isaction 1 keeps the row but drops it from every
                    // isaction=0 filter in this form.
                    temStore_CommonSubProducttype_Par_Expand.isaction.Value = 1;

                    int ret = Store_CommonSubProducttype_Par.update("up_Store_CommonSubProducttype_info_delete", temStore_CommonSubProducttype_Par_Expand.up_Store_CommonSubProducttype_info_delete_Para, GeneralMethod.conn);

                    // Only a positive affected-row count counts as success. Zero or a negative
                    // count shows the failure message and leaves the tree as it is.
                    if (ret > 0)
                    {
                        MessageBox.Show("删除成功！", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Refo_FormCommonProduct_list_Load(sender, e);
                    }
                    else
                    {
                        MessageBox.Show("删除失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnDelete_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The refresh menu rebuilds everything through the same Load path, so saved
                // expansions are replayed.
                Refo_FormCommonProduct_list_Load(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：刷新ToolStripMenuItem_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }

        /// <summary>
        /// 产品修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod temp = new GeneralMethod();
                // The selection helper returns the chosen ids as one string. Empty means nothing
                // is selected, and a comma after the first character means more than one id. This
                // handler stops after these checks and opens no dialog.
                string message = temp.DgvSelectedId(dgdPro);

                if (message.Length <= 0)
                {
                    MessageBox.Show("请选择需要修改的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (message.IndexOf(",") > 0)
                {
                    MessageBox.Show("修改时只能选择单项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnUpdate_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 添加新产品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPro_Click(object sender, EventArgs e)
        {
            try
            {
                // The current type and sub-type label values are passed as they are, including
                // empty strings when the root or nothing is selected.
                Pridavex_FormCommonProduct_info form1 = new Pridavex_FormCommonProduct_info(this.producttype.Text, this.subproducttype.Text);

                // The dialog result is ignored, so the form reloads even when the dialog was
                // cancelled.
                form1.ShowDialog();

                Refo_FormCommonProduct_list_Load(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAddPro_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 按查询条件加载产品列表
        /// </summary>
        /// <param name="where">查询条件</param>
        private void LoadDgdpro(string where)
        {
            try
            {
                refoPageNav.ConString = GeneralMethod.conn;
                // The pager loads 12 rows per page from the view, newest entry time first.
                refoPageNav.PageSize = 12;
                refoPageNav.Order = " 录入时间 desc";
                refoPageNav.Table = "vw_Store_CommonProduct_new_All_query";
                // getWhere returns "" when it fails, and " 1=1 " then stands in as a condition
                // that matches every row, including inactive ones.
                refoPageNav.Where = where.Trim().Length <= 0 ? " 1=1 " : where;
                refoPageNav.Ctr = dgdPro;
                refoPageNav.CtrType = RefoPageNav.CtrTypLib.DataGridView;
                // initControl fills dgdPro from the pager settings above. The column lookups that
                // follow need these names in the view's result, and a missing one throws into the
                // catch, which skips the rest of the formatting.
                refoPageNav.initControl();

                this.dgdPro.DefaultCellStyle.SelectionBackColor = SystemColors.GradientActiveCaption;
                this.dgdPro.Columns["id"].Visible = false;
                this.dgdPro.Columns["isaction"].Visible = false;
                // These id columns are only hidden, not removed, because dgdPro_RowEnter reads
                // "产品类型id" and "xinfo" from the current row.
                this.dgdPro.Columns["产品类型id"].Visible = false;
                this.dgdPro.Columns["产品子类型id"].Visible = false;
                this.dgdPro.Columns["xinfo"].Visible = false;

                dgdPro.ReadOnly = true;//--是否可编辑
                dgdPro.AllowUserToResizeRows = false;//禁止用户调整行高
                dgdPro.AllowUserToAddRows = false;
                dgdPro.AllowUserToOrderColumns = true;
                dgdPro.RowHeadersVisible = false;
                dgdPro.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgdPro.Columns["产品内部管理条形码"].Width = 140;
                this.dgdPro.Columns["产品国际通用零售条形码"].Width = 170;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadDgdpro() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取where条件
        /// </summary>
        /// <returns></returns>
        private string getWhere()
        {
            try
            {
                StringBuilder stb = new StringBuilder();

                if (this.producttype.Text.Trim().Length > 0)
                {
                    // int.Parse throws on a non-numeric type label; the catch then returns "", so
                    // the grid falls back to " 1=1 ".
                    stb.Append(" and 产品类型id =" + int.Parse(this.producttype.Text));
                }

                if (this.subproducttype.Text.Trim().Length > 0)
                {
                    stb.Append(" and 产品子类型id ='" + telteZo.Common.safeFilter(this.subproducttype.Text) + "'");
                }

                // The isaction condition is inserted in front last, so the appended parts always
                // follow it. For type 3 and no sub-type, the result is " isaction = 0  and 产品类型id
                // =3".
                stb.Insert(0, " isaction = 0 ");

                return stb.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：getWhere() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "";
            }
        }
        #endregion

        #region 右侧操作
        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod temp = new GeneralMethod();
                // The helper receives the toolbar button as well as the grid.
                temp.BtnSelectAll(dgdPro, btnAllSelect);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnAllSelect_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        /// <summary>
        /// 删除选用项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelSelected_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod temp = new GeneralMethod();
                // The helper returns the ids to delete as one string, and an empty string means
                // nothing is selected.
                string message = temp.BtnDelete(dgdPro, true);

                if (message.Length <= 0)
                {
                    MessageBox.Show("请选择需要删除的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show("真的要删除吗？", "瑞锋软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                Store_Product_Par_Expand UpTemp = new Store_Product_Par_Expand();
                // The whole id string is sent as one parameter, so the stored procedure handles
                // every selected product in a single call.
                UpTemp.idstring.Value = message;


                int retUp = Store_Product_Par.update("up_Store_CommonProductAndProductX_LogicDel_update", UpTemp.up_Store_CommonProductAndProductX_LogicDel_update_Para, GeneralMethod.conn);

                if (retUp <= 0)
                {
                    MessageBox.Show("删除失败,请重试!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Only the grid is reloaded, with the current tree filter kept; the tree is
                    // not rebuilt because products do not appear in it.
                    LoadDgdpro(getWhere());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnDelSelected_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUpdatePro_Click(object sender, EventArgs e)
        {
            try
            {
                GeneralMethod temp = new GeneralMethod();
                string message = temp.DgvSelectedId(dgdPro);

                if (message.Length <= 0)
                {
                    MessageBox.Show("请选择需要修改的项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Same selection rule as btnUpdate_Click: an empty string means no row, and a
                // comma after the first character means several rows.
                if (message.IndexOf(",") > 0)
                {
                    MessageBox.Show("修改时只能选择单项!", "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                Pridavex_FormCommonProduct_update form1 = new Pridavex_FormCommonProduct_update(message);

                try
                {
                    if (form1.ShowDialog() != DialogResult.Cancel)
                    {
                        // reLoadCurPage keeps the user on the current page instead of going back
                        // to the first one as LoadDgdpro would.
                        this.refoPageNav.reLoadCurPage();
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：btnUpdatePro_Click() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 当dgdPro的一行开始接收输入时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgdPro_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // CanFocus is false while the form is not yet visible or not enabled. Rows entered
                // as the grid is first filled during Load are therefore skipped and do not rebuild
                // the parameter grid.
                if (!this.CanFocus)
                {
                    return;
                }

                this.lblDgdProIndex.Text = e.RowIndex.ToString();
                // Clearing the columns also removes txt, which LoadDgv adds back. The order
                // matters: loadDgvValue writes to column 3, which only exists after LoadDgv has
                // run.
                dgdinfo.Columns.Clear();
                // A null type id cell makes ToString throw and ends in the catch, leaving dgdinfo
                // without columns.
                LoadDgv(int.Parse(dgdPro.Rows[e.RowIndex].Cells["产品类型id"].Value.ToString()));
                loadDgvValue(dgdPro.Rows[e.RowIndex].Cells["xinfo"].Value.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：dgdPro_RowEnter() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        private void LoadDgv(int producttype)
        {
            try
            {
                Store_Product_Par_Expand temp = new Store_Product_Par_Expand();
                temp.producttype.Value = producttype;

                // The rows returned are the parameter names defined for this product type; the
                // values come separately from the product's xinfo text.
                DataSet ds = Store_Product_Par.query("up_Store_ProductXSetANDKeysValues_query", temp.up_Store_ProductXSetANDKeysValues_query_Para, GeneralMethod.conn);

                // With no parameters, the grid is emptied and txt is not added, so loadDgvValue
                // finds no rows to fill.
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    dgdinfo.DataSource = null;
                    return;
                }

                dgdinfo.DataSource = ds.Tables[0];
                dgdinfo.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dgdinfo.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgdinfo.AllowUserToAddRows = false;
                dgdinfo.MultiSelect = false;
                // The first two columns are hidden, and column 0 still serves as the key that
                // loadDgvValue matches. Column 2 is styled as a read-only, right-aligned label
                // column.
                dgdinfo.Columns[0].Visible = false;
                dgdinfo.Columns[1].Visible = false;
                dgdinfo.Columns[2].Width = 120;
                dgdinfo.Columns[2].DefaultCellStyle.Font = new Font(this.Font, FontStyle.Bold);
                dgdinfo.Columns[2].ReadOnly = true;
                dgdinfo.Columns[2].DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionBackColor = Color.FromArgb(255, 255, 192);
                dgdinfo.Columns[2].DefaultCellStyle.SelectionForeColor = Color.Black;
                dgdinfo.Columns[2].DefaultCellStyle.Padding = new Padding(0, 0, 5, 0);
                dgdinfo.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // txt is added after the bound columns. It lands at index 3 only when the query
                // returns exactly three columns, which is the index loadDgvValue writes to.
                dgdinfo.Columns.Add(txt);
                txt.ReadOnly = true;
                txt.DefaultCellStyle.Padding = new Padding(2);
                txt.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                txt.DefaultCellStyle.SelectionBackColor = Color.LightCoral;
                txt.DefaultCellStyle.SelectionForeColor = Color.Black;
                txt.MaxInputLength = 50;
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：LoadDgv() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 把xinfo的值赋给dgdinfo的值列
        /// </summary>
        private void loadDgvValue(string xinfo)
        {
            try
            {
                // An empty xinfo leaves the value column blank.
                if (xinfo != "")
                {
                    // xinfo holds "key,value" pairs joined by '|'. For "5,Red|7,Large", rows whose
                    // column 0 shows 5 get "Red" and rows showing 7 get "Large".
                    string[] arr = xinfo.Split('|');

                    for (int i = 0; i < arr.Length; i++)
                    {
                        // Only the text before and after the first comma is used, so a value
                        // containing commas keeps just its first part.
                        string[] cks = arr[i].Split(',');

                        for (int j = 0; j < dgdinfo.Rows.Count; j++)
                        {
                            if (dgdinfo.Rows[j].Cells[0].FormattedValue.ToString() == cks[0])
                            {
                                // Every row with a matching key gets the value. A pair with no
                                // comma throws here only when its key matches a row, and the catch
                                // then stops the remaining pairs.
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

        private void chkIsDel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox only changes the sub-type filter in GetCategoryType, so the whole
                // tree is rebuilt. The product grid always filters on isaction = 0, whatever the
                // checkbox says.
                Refo_FormCommonProduct_list_Load(sender, e);
            }
            catch (Exception ex)
            {
                MessageBox.Show("错误位置：chkIsDel_CheckedChanged() \r\n错误内容：" + ex.Message.ToString(), "瑞锋软件");
            }
        }
        #endregion
    }
}
