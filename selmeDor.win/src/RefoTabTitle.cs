/*
 * Acts as a single tab header that is linked to either a Form or a Panel and, optionally, to an
 * external process. Clicking the title hides the other controls of the same type name in the
 * linked object's parent, then shows the linked object, brings it to the front and marks this tab
 * as the selected one among its sibling tabs. Double-clicking the title or clicking the close icon
 * hides the linked object and this tab and kills the linked process if it is still running. The
 * hover handlers only swap the close icon and the title colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace selmeDor.win{
    public partial class RefoTabTitle : UserControl{
        /// <summary>
        /// Chooses whether LinkObject is cast to Form or to Panel in setSelect, Title_Click and the
        /// two close handlers.
        /// </summary>
        public enum ObjectType{
            FORM,
            PANEL
        }

        private bool isSelect = false;
        public bool Selected {
            get { return isSelect; }
            set { isSelect = value; }
        }
        /// <summary>
        /// Setting this writes to the label, which raises Title_TextChanged and refreshes both
        /// tooltips.
        /// </summary>
        public string TabText {
            get { return Title.Text; }
            set { Title.Text = value; }
        }
        /// <summary>
        /// Must hold a Form when LinkType is FORM and a Panel when it is PANEL, because the
        /// handlers cast it with as according to LinkType and then use its Parent.
        /// </summary>
        private object lObject = null;
        public object LinkObject {
            get {
                return lObject;
            }
            set {
                lObject = value;
            }
        }
        /// <summary>
        /// Optional process that is killed when the tab is closed, but only if it has not already
        /// exited.
        /// </summary>
        private System.Diagnostics.Process lProcess = null;
        public System.Diagnostics.Process LinkExe {
            get {
                return lProcess;
            }
            set {
                lProcess = value;
            }
        }
        private ObjectType lType = ObjectType.FORM;
        public ObjectType LinkType {
            get {
                return lType;
            }
            set {
                lType = value;
            }
        }

        public RefoTabTitle() {
            InitializeComponent();
        }

        /// <summary>
        /// Each enter handler shows the close icon and turns the title red, and each leave handler
        /// clears the icon and turns it black; moving between child controls fires a leave and then
        /// an enter.
        /// </summary>
        private void pTab1_MouseEnter(object sender, EventArgs e) {
            pTabClose.Image = selmeDor.win.Properties.Resources.cas;
            Title.ForeColor = System.Drawing.Color.Red;
        }
        private void pTab1_MouseLeave(object sender, EventArgs e) {
            pTabClose.Image = null;
            Title.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Marks this tab with the selected background and moves the linked object to child index
        /// 0, the front of its parent's z-order. Unlike Title_Click, it neither hides siblings nor
        /// resets other tabs.
        /// </summary>
        public void setSelect() {
            pTab1.BackgroundImage = selmeDor.win.Properties.Resources.tab_1;
            if (lType == ObjectType.PANEL) {
                Panel p = lObject as Panel;
                p.Parent.Controls.SetChildIndex(p, 0);
            }
            else if (lType == ObjectType.FORM) {
                Form p = lObject as Form;
                p.Parent.Controls.SetChildIndex(p, 0);
            }
        }
        private void Title_Click(object sender, EventArgs e) {
            try {
                if (lType == ObjectType.FORM){
                    if (lObject != null) {
                        Form p = lObject as Form;

                        // Compares the simple runtime type name, so only controls whose exact type
                        // is Form are hidden; instances of classes derived from Form keep their
                        // visibility.
                        for (int i = 0; i < p.Parent.Controls.Count; i++) {
                            if (p.Parent.Controls[i].GetType().Name == "Form") {
                                p.Parent.Controls[i].Visible = false;
                            }
                        }
                        // The form is made visible before it is moved to index 0, so it ends up
                        // both shown and drawn on top of its siblings.
                        p.Visible = true;
                        p.Activate();
                        p.Parent.Controls.SetChildIndex(p, 0);
                    }
                } else {
                    if (lObject!=null){
                        Panel p = lObject as Panel;
                        for (int i = 0; i < p.Parent.Controls.Count; i++) {
                            if (p.Parent.Controls[i].GetType().Name == "Panel") {
                                p.Parent.Controls[i].Visible = false;
                            }
                        }
                        p.Visible = true;
                        p.Parent.Controls.SetChildIndex(p, 0);
                    }
                }

                for (int i = 0; i < this.Parent.Controls.Count; i++) {
                    if (this.Parent.Controls[i].GetType().Name == "RefoTabTitle") {
                        RefoTabTitle t = this.Parent.Controls[i] as RefoTabTitle;
                        t.pTab1.BackgroundImage = selmeDor.win.Properties.Resources.tab_2;
                    }
                }
                pTab1.BackgroundImage = selmeDor.win.Properties.Resources.tab_1;
            }
            catch (Exception ex) {
                // Any failure in the steps above is reported in a message box instead of
                // propagating.
                MessageBox.Show(ex.Message.ToString(), "【系统提示】");
            }
        }
        /// <summary>
        /// The blue colour lasts only until the next MouseLeave sets the title back to black.
        /// </summary>
        private void pTab1_Click(object sender, EventArgs e) {
            Title.ForeColor = System.Drawing.Color.Blue;
        }
        private void Title_MouseEnter(object sender, EventArgs e) {
            pTabClose.Image = selmeDor.win.Properties.Resources.cas;
            Title.ForeColor = System.Drawing.Color.Red;
        }
        private void Title_MouseLeave(object sender, EventArgs e) {
            pTabClose.Image = null;
            Title.ForeColor = System.Drawing.Color.Black;
        }
        private void pTabClose_MouseEnter(object sender, EventArgs e) {
            pTabClose.Image = selmeDor.win.Properties.Resources.cas;
            Title.ForeColor = System.Drawing.Color.Red;
        }
        private void pTabClose_MouseLeave(object sender, EventArgs e) {
            pTabClose.Image = null;
            Title.ForeColor = System.Drawing.Color.Black;
        }
        private void panel2_MouseEnter(object sender, EventArgs e) {
            pTabClose.Image = selmeDor.win.Properties.Resources.cas;
            Title.ForeColor = System.Drawing.Color.Red;
        }
        private void panel2_MouseLeave(object sender, EventArgs e) {
            pTabClose.Image = null;
            Title.ForeColor = System.Drawing.Color.Black;
        }
        private void panel1_MouseEnter(object sender, EventArgs e) {
            pTabClose.Image = selmeDor.win.Properties.Resources.cas;
            Title.ForeColor = System.Drawing.Color.Red;
        }
        private void panel1_MouseLeave(object sender, EventArgs e) {
            pTabClose.Image = null;
            Title.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// The steps run in order: hide the linked object, hide this tab, then kill the process.
        /// Any exception is swallowed silently, so the steps after the failing one are skipped
        /// without notice.
        /// </summary>
        private void pTabClose_Click(object sender, EventArgs e) {
            try {
                if (lType == ObjectType.FORM) {
                    if(lObject!=null){
                        Form p = lObject as Form;
                        p.Visible = false;
                        
                    }
                } 
                else {
                    if(lObject!=null){
                        Panel p = lObject as Panel;
                        p.Visible = false;
                    }
                }
                // The tab is hidden, not removed, so it stays in its parent's Controls collection
                // and Title_Click's sibling loop still reaches it.
                this.Visible = false;
                if(lProcess!=null){
                    if (!lProcess.HasExited) {
                        lProcess.Kill();
                    }
                }
            } 
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps the title tooltip equal to the text and the close tooltip in the form 关闭[text].
        /// </summary>
        private void Title_TextChanged(object sender, EventArgs e) {
            this.toolTip1.SetToolTip(this.Title, Title.Text);
            this.toolTip1.SetToolTip(this.pTabClose, "关闭[" + Title.Text + "]");
        }

        /// <summary>
        /// Double-clicking the title follows the same hide-and-kill sequence as pTabClose_Click.
        /// </summary>
        private void Title_DoubleClick(object sender, EventArgs e){
            try{
                if (lType == ObjectType.FORM){
                    if (lObject != null){
                        Form p = lObject as Form;
                        p.Visible = false;

                    }
                }else{
                    if (lObject != null){
                        Panel p = lObject as Panel;
                        p.Visible = false;
                    }
                }
                this.Visible = false;
                if (lProcess != null){
                    if (!lProcess.HasExited){
                        lProcess.Kill();
                    }
                }
            }catch (Exception){ }
        }
    }
}
