// PENDING (issue 5): placeholders so the build runs; to be replaced by the real members in FormDetail.cs.
namespace Com.TELMEBEX.Forms.MySpace
{
    public partial class FormDetail
    {
        private void BindDetail() { }
        private void ShowMessage() { }
    }
}
