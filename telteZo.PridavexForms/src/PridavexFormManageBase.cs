/*
 * Wraps the paging navigator pageNav so derived list forms set Table, Where, Order, PageSize and
 * Ctr through this base form. They then call initControl to load the first page and reLoadCurPage
 * to refresh it. initControl gives pageNav the connection string from GeneralMethod.conn and turns
 * the CtrType string into the navigator's enum before loading, so set those properties first.
 * loading and loadend show and hide a progress panel, centred in pCenter, around long work.
 */
using System;
using System.Windows.Forms;
using telteZo.RefoCtrls;
using welviRa;

namespace telteZo.PridavexForms
{
    /// <summary>
    /// 列表管理窗体的基类：标题、查询区 pUp、工具栏按钮、列表 dgdInfo、右侧详细区 pDetails，
    /// 列表经分页导航条按 Table、Where、Order 每页 PageSize 行显示。
    /// </summary>
    public partial class PridavexFormManageBase : Form
    {
        /// <summary>
        /// Kept as a plain string and only turned into RefoPageNav.CtrTypLib inside initControl, so
        /// a bad value shows up there and not when it is assigned.
        /// </summary>
        private string strCtrType = "DataGridView";

        public PridavexFormManageBase()
        {
            InitializeComponent();
        }

        #region 分页属性
        /// <summary>每页行数</summary>
        public int PageSize
        {
            get { return pageNav.PageSize; }
            set { pageNav.PageSize = value; }
        }

        /// <summary>排序（不含 order by）</summary>
        public string Order
        {
            get { return pageNav.Order; }
            set { pageNav.Order = value; }
        }

        /// <summary>表名或视图名</summary>
        public string Table
        {
            get { return pageNav.Table; }
            set { pageNav.Table = value; }
        }

        /// <summary>查询条件（不含 where）</summary>
        public string Where
        {
            get { return pageNav.Where; }
            set { pageNav.Where = value; }
        }

        /// <summary>显示数据的控件</summary>
        public Control Ctr
        {
            get { return pageNav.Ctr; }
            set { pageNav.Ctr = value; }
        }

        /// <summary>显示数据的控件类型，"DataGridView"</summary>
        public string CtrType
        {
            get { return strCtrType; }
            set { strCtrType = value; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 查询并显示第一页
        /// </summary>
        public void initControl()
        {
            pageNav.ConString = GeneralMethod.conn;
            // Enum.Parse without ignoreCase needs an exact member name, so "datagridview" or an
            // unknown name throws here.
            pageNav.CtrType = (RefoPageNav.CtrTypLib)Enum.Parse(typeof(RefoPageNav.CtrTypLib), strCtrType);
            pageNav.initControl();
        }

        /// <summary>
        /// 重新查询并显示当前页
        /// </summary>
        public void reLoadCurPage()
        {
            pageNav.reLoadCurPage();
        }

        /// <summary>
        /// 显示等待提示，先处理挂起的消息让提示画出来
        /// </summary>
        public void loading()
        {
            pProcessBar.Visible = true;
            pProcessBar.BringToFront();
            this.Cursor = Cursors.WaitCursor;
            // DoEvents handles pending messages so the panel and wait cursor are painted before
            // the caller's blocking work starts. Other queued input, such as clicks, is also
            // handled at this point.
            Application.DoEvents();
        }

        /// <summary>
        /// 隐藏等待提示
        /// </summary>
        public void loadend()
        {
            pProcessBar.Visible = false;
            this.Cursor = Cursors.Default;
            Application.DoEvents();
        }
        #endregion

        private void pCenter_Resize(object sender, EventArgs e)
        {
            // Centres the progress panel on each resize. For example, a 600x400 pCenter and a
            // 200x40 panel give Location (200, 180).
            pProcessBar.Location = new System.Drawing.Point((pCenter.Width - pProcessBar.Width) / 2, (pCenter.Height - pProcessBar.Height) / 2);
        }
    }
}
