namespace Product_Stat.UI
{
    partial class Pridavex_FormCommonProduct_stat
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
            this.Text = "库存统计";
        }
    }
}
