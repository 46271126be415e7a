// PENDING (issue 5): placeholders so the build runs; to be replaced by the real members in UCSalerecord.cs.
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.Salerecord
{
    public partial class UCSalerecord
    {
        private void Init_Choice() { }
        private void Show_Salerecord_Winshow() { }
        private void ShowControl(Control control) { }
    }
}
