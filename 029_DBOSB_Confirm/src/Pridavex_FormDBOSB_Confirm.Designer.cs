namespace DBOSB_Confirm
{
    partial class Pridavex_FormDBOSB_Confirm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Text = "调拨单核销";
        }
    }
}
