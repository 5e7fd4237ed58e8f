using System;
using System.Windows.Forms;
using telteZo.PridavexForms;

namespace Product_Stat.UI
{
    public partial class Pridavex_FormCommonProduct_stat : PridavexFormOp2
    {
        public Pridavex_FormCommonProduct_stat()
        {
            InitializeComponent();
        }
    }
}
