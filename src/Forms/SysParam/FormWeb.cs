/*
 * A browser window over the site's pages. On load it opens the home list and wires the buttons:
 * newpasswd opens the password page and upfile opens the upload page, each address taken from
 * WebSite.
 */
namespace Com.TELMEBEX.Forms.SysParam
{
    using System.Windows.Forms;
    public partial class FormWeb : BaseWinFrom.BaseForm
    {
        public FormWeb()
        {
            InitializeComponent();
            this.Opacity = 1.0;
            // Navigation and the button handlers are set up in FormWebLoad, once
            // InitializeComponent has created the controls.
            this.Load += new System.EventHandler(this.FormWebLoad);
            this.ClientSize = new System.Drawing.Size(974, 640);
            // The minimum equals the starting size, so the window can grow but never shrink below
            // it.
            this.MinimumSize = new System.Drawing.Size(974, 640);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
        private void FormWebLoad(object sender, System.EventArgs e)
        {
            // Navigate starts the load, and DocumentCompleted is attached right after it.
            this.WebIO.Navigate(Com.TELMEBEX.Forms.Utils.WebSite.HomeList);
            this.WebIO.DocumentCompleted+=new WebBrowserDocumentCompletedEventHandler(this.WebIODocumentCompleted);
            this.newpasswd.Click+=new System.EventHandler(this.NewPasswdClick);
            this.upfile.Click+=new System.EventHandler(this.UpfileClick);
        }
        private void WebIODocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }
        private void NewPasswdClick(object sender, System.EventArgs e)
        {
            this.WebIO.Navigate(Com.TELMEBEX.Forms.Utils.WebSite.CPasswd);
        }
        private void UpfileClick(object sender, System.EventArgs e)
        {
            this.WebIO.Navigate(Com.TELMEBEX.Forms.Utils.WebSite.UploadPage);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        private void WireEvents()
        {
            if (this.WebIO != null)
            {
                this.WebIO.Navigate(Com.TELMEBEX.Forms.Utils.WebSite.HomeList);
                this.WebIO.DocumentCompleted+=new WebBrowserDocumentCompletedEventHandler(this.WebIODocumentCompleted);
            }
            if (this.newpasswd != null)
            {
                this.newpasswd.Click+=new System.EventHandler(this.NewPasswdClick);
            }
            if (this.upfile != null)
            {
                this.upfile.Click+=new System.EventHandler(this.UpfileClick);
            }
        }
    }
}
