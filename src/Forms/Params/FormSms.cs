/*
 * Picks an SMS template. cbbType lists the template types, and choosing one loads that type's
 * templates into dtSms. Typing in tbKeyWord filters those templates in memory through the
 * DataView's RowFilter. The first template that passes the filter fills both rb2Complate and
 * rtbMessage, and wordCounter shows its length. Text edited in rtbMessage is kept in changeData
 * each time the box loses focus.
 */
namespace Com.TELMEBEX.Forms.Params
{
    using GPZ.TService.AppCode.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Data;
    using Com.TELMEBEX.DBUtility;
    using MySql.Data.MySqlClient;
    public partial class FormSms : BaseWinFrom.BaseForm
    {
        private static string tuning = "tuning";
        /// <summary>
        /// The message text edited, kept under the tuning key.
        /// </summary>
        private Dictionary<string, string> changeData = new Dictionary<string, string>();
        /// <summary>
        /// The templates of the chosen type (dbo.sms_mode_list).
        /// </summary>
        private DataTable dtSms;
        public FormSms()
        {
            this.InitializeComponent();
            this.Load += new System.EventHandler(this.FormSmsLoad);
            this.MinimumSize = new System.Drawing.Size(969, 572);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // The templates reload when focus leaves the type box, not when its selection changes.
            this.cbbType.LostFocus+=new System.EventHandler(this.CbbTypeLostFocus);
            this.rtbMessage.LostFocus+=new System.EventHandler(this.RtbMessageLostFocus);
            this.rtbMessage.GotFocus+=new System.EventHandler(this.RtbMessageGotFocus);
            this.tbKeyWord.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
        }
        private void FormSmsLoad(object sender, System.EventArgs e)
        {
            this.CbbTypeLoad();
            this.dgvSmsType.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
        }
        private void CbbTypeLostFocus(object sender, System.EventArgs e)
        {
            this.SelDataRow();
        }
        private void RtbMessageLostFocus(object sender, System.EventArgs e)
        {
            // Only the latest text is kept, under the single tuning key.
            if (!this.changeData.ContainsKey(FormSms.tuning))
            {
                this.changeData.Add(FormSms.tuning, this.rtbMessage.Text);
            }
            else
            {
                this.changeData[FormSms.tuning] = this.rtbMessage.Text;
            }
        }
        private void RtbMessageGotFocus(object sender, System.EventArgs e)
        {
            // On focus, the Tag and the counter are reset to the template's text and length, not
            // to any edit already made in rtbMessage.
            this.rtbMessage.Tag = this.rb2Complate.Text;
            this.wordCounter.WordSize = this.rb2Complate.Text.Length;
            this.wordCounter.Text = this.rb2Complate.Text.Length + "字";
        }
        /// <summary>
        /// 短信类型: the template types into cbbType, then the templates of the first type.
        /// </summary>
        private void CbbTypeLoad()
        {
            this.cbbType.DisplayMember = "name";
            this.cbbType.ValueMember = "id";
            this.cbbType.DataSource = DbHelperMySQL.Query("SELECT id, name FROM dbo.sms_mode_type ORDER BY id").Tables[0];
            this.SelDataRow();
        }
        /// <summary>
        /// The templates of the type chosen in cbbType, filtered by the keyword.
        /// </summary>
        private void SelDataRow()
        {
            // Before any type is selected, SelectedValue is null and 0 is sent instead.
            this.dtSms = DbHelperMySQL.Query("SELECT id, name, smstext FROM dbo.sms_mode_list WHERE typeid = @typeid ORDER BY id",
                new MySqlParameter("@typeid", this.cbbType.SelectedValue ?? 0)).Tables[0];
            this.WhereArrsmsTypeLoad();
        }
        /// <summary>
        /// Shows the templates whose name or text holds the keyword; the first one's text goes to
        /// the message boxes with its word count.
        /// </summary>
        private void WhereArrsmsTypeLoad()
        {
            if (this.dtSms == null)
            {
                return;
            }
            // Single quotes are doubled for the filter expression, and the same keyword is tested
            // against both name and smstext.
            this.dtSms.DefaultView.RowFilter = string.Format("name LIKE '%{0}%' OR smstext LIKE '%{0}%'",
                this.tbKeyWord.Text.Replace("'", "''"));
            this.dgvSmsType.DataSource = this.dtSms.DefaultView;
            // When no template is left, both boxes are emptied and the counter shows 0字.
            string text = this.dtSms.DefaultView.Count > 0 ? this.dtSms.DefaultView[0]["smstext"].ToString() : "";
            this.rb2Complate.Text = text;
            this.rtbMessage.Text = text;
            // Length counts UTF-16 characters, so each Chinese character counts as one.
            this.wordCounter.WordSize = text.Length;
            this.wordCounter.Text = text.Length + "字";
        }
        private void TbKeyWordKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.WhereArrsmsTypeLoad();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        private void WireControlEvents()
        {
            if (this.dgvSmsType != null)
            {
                this.dgvSmsType.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
            }
            if (this.cbbType != null)
            {
                this.cbbType.LostFocus+=new System.EventHandler(this.CbbTypeLostFocus);
            }
            if (this.rtbMessage != null)
            {
                this.rtbMessage.GotFocus+=new System.EventHandler(this.RtbMessageGotFocus);
                this.rtbMessage.LostFocus+=new System.EventHandler(this.RtbMessageLostFocus);
            }
        }
    }
}
