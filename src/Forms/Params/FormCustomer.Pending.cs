// PENDING (issue 4): placeholders so the build runs; to be replaced by the real members in FormCustomer.cs.
using System.Data;

namespace Com.TELMEBEX.Forms.Params
{
    public partial class FormCustomer
    {
        public FormCustomer(string kind, string act) : this() { }
        public void SetData(DataRow row) { }
    }
}
