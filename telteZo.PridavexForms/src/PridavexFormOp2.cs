/*
 * Uses the same titled, padded, scrolling layout as the edit dialog, but the form can be resized
 * and has no button bar.
 */
using System;
using System.Windows.Forms;

namespace telteZo.PridavexForms
{
    //标题文字可修改
    //上、左、右、下分别是标题，左右填充，内容输入区
    public partial class PridavexFormOp2 : Form
    {
        public PridavexFormOp2()
        {
            InitializeComponent();
        }

        private void PridavexFormOp2_Load(object sender, EventArgs e)
        {

        }
    }
}
