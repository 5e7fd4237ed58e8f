using System;
using System.Windows.Forms;
using telteZo.PridavexForms;

namespace DBOSB_Confirm
{
    public partial class Pridavex_FormDBOSB_Confirm : PridavexFormOp2
    {
        public Pridavex_FormDBOSB_Confirm()
        {
            InitializeComponent();
        }
    }
}
