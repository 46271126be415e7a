/*
 * Exercises the SMS, template, mail and file services and the SMS and mailbox screens against the
 * MySQL database reached through DbHelperMySQL. Every row, name and file a test writes carries the
 * uniq tag, and finally blocks delete those rows. Sending is checked against Smtp, a one-session
 * SMTP server on a loopback port the OS picks, and the tests search its captured DATA text for the
 * body. Private controls and handlers of the forms are reached by reflection through Field and
 * Call, so each screen is driven as if clicked. The constructor signs in as admin before each
 * test, and one test switches to a user it creates.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Email;
using Com.TELMEBEX.AppCode.FtpWeb;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.DBUtility;
using Xunit;

namespace Com.TELMEBEX.Tests
{
    /// <summary>SMS, mail and files.</summary>
    public class SmsEmailTests
    {
        /// <summary>
        /// Per-instance tag: "t7" plus the first 10 hex digits of a new Guid, 12 characters in all;
        /// xUnit builds a fresh instance for each test, so each test gets its own tag.
        /// </summary>
        private readonly string uniq = "t7" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>The mailbox shows the mails of the signed-in user's group: admin's, whose mails the tests add.</summary>
        public SmsEmailTests()
        {
            // Runs before every test; a failed sign-in fails the test here, before any rows are
            // written.
            Assert.True(SignIn.Login("admin"));
        }

        /// <summary>
        /// Invokes an instance method by name, public or not, on the runtime type of target; the
        /// name must match exactly one such method, and a missing name makes GetMethod return null
        /// so the call throws.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Reads a non-public instance field, such as a designer-generated control, from the
        /// runtime type of target; a missing name gives null from GetField and the call throws.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>A one-mail SMTP server on 127.0.0.1; refuse answers 550 to the recipient.</summary>
        private static Task<string> Smtp(TcpListener listener, bool refuse)
        {
            // The session runs on a pool thread so the caller can start it before sending; the
            // task completes with the collected DATA lines once the client quits or disconnects.
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                    StringBuilder mail = new StringBuilder();
                    bool data = false;
                    string line;
                    // The greeting goes first, as SMTP clients wait for a 220 before sending EHLO
                    // or HELO.
                    writer.WriteLine("220 localhost");
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Commands are matched upper-cased, while DATA lines are kept as received.
                        string cmd = line.ToUpperInvariant();
                        // In data mode a lone "." ends the message and is answered 250, and every
                        // other line, headers included, is collected; any command not matched
                        // below, such as EHLO, MAIL FROM, RSET or an accepted RCPT, gets a plain
                        // 250.
                        if (data) { if (line == ".") { data = false; writer.WriteLine("250 queued"); } else mail.AppendLine(line); }
                        else if (cmd.StartsWith("RCPT") && refuse) writer.WriteLine("550 no such user");
                        else if (cmd.StartsWith("DATA")) { data = true; writer.WriteLine("354 go on"); }
                        else if (cmd.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                        else writer.WriteLine("250 localhost");
                    }
                    // Stopping here ends the listener after this session, so each call serves at
                    // most one connection.
                    listener.Stop();
                    return mail.ToString();
                }
            });
        }

        [Fact]
        public void Sms_AddedListedStatusUpdatedDeleted()
        {
            SmsServer sms = new SmsServer();
            // SENDSTATIC is not set here; the send-list check below expects the new row to be
            // pending.
            Assert.True(sms.AddSms(new SmsEntity { MEMBERID = uniq, SMSCONTENT = "hello", RECEIVEMOBILE = "13800000000" }));
            string where = "MEMBERID = '" + uniq + "'";
            // One row is expected because MEMBERID is this test's own tag.
            DataTable list = sms.GetSmsListSearch(where, 1);
            Assert.Equal(1, list.Rows.Count);
            string tid = list.Rows[0]["TID"].ToString();
            // Contains with an always-true predicate only asserts that the send list holds the row
            // with this TID.
            Assert.Contains(sms.GetSendSmsList().Select("TID = " + tid), r => true);
            // After status "1" the row reads back with SENDSTATIC "1", and the next assert expects
            // the send list to leave it out.
            Assert.True(sms.UpdateSendStatic("1", tid, "sent"));
            Assert.Equal("1", sms.GetSmsListInfo(tid).Rows[0]["SENDSTATIC"].ToString());
            Assert.Empty(sms.GetSendSmsList().Select("TID = " + tid));
            Assert.True(sms.DelSms(where));
            // GetSms is expected to report whether any row matches where, so false confirms the
            // delete.
            Assert.False(sms.GetSms(where));
        }

        [Fact]
        public void SmsTemplate_SavedAndShownInTextBox()
        {
            SmsServer sms = new SmsServer();
            try
            {
                // SaveSmsModel takes the text from the TextBox and stores it under the name uniq,
                // which the cleanup finds in t_sysparam by PARAMNAME.
                sms.SaveSmsModel(uniq, new TextBox { Text = "生日快乐" });
                TextBox box = new TextBox();
                sms.ShowSmsModel(box, uniq);
                Assert.Equal("生日快乐", box.Text);
            }
            finally
            {
                // Runs even when an assert fails, so the parameter row never outlives the test.
                DbHelperMySQL.ExecuteSql("delete from t_sysparam where PARAMNAME = '" + uniq + "'");
            }
        }

        [Fact]
        public void Mail_SettingsSavedAndMailSentToLocalListenerAndRecorded()
        {
            // Port 0 lets the OS pick a free loopback port, read back from LocalEndpoint below.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The server task starts before the send, so AcceptTcpClient is already waiting when
            // the client connects.
            Task<string> received = Smtp(listener, false);
            EmailService settings = new EmailService();
            try
            {
                // The settings carry no credentials, and the one-argument SendMail below can reach
                // this port only through them.
                Assert.True(settings.SaveEmailInfo(new EmailEntity { Username = uniq, Smtpserver = "127.0.0.1", Smtpport = port, Emailaddress = "crm@localhost" }));
                EmailEntity saved = settings.SearchEmail();
                Assert.Equal(uniq, saved.Username);
                Assert.Equal(port, saved.Smtpport);
                // An empty string means success; any other text is an error message, as the
                // refused test expects.
                string error = EmailSendService.SendMail(new EmailSendEntity { Mailto = "guest@localhost", Toname = uniq, Title = "subject " + uniq, Content = "body " + uniq });
                Assert.Equal("", error);
                // The wait is bounded, so a hung session fails the test after 10 seconds instead
                // of blocking it.
                Assert.True(received.Wait(10000));
                Assert.Contains("body " + uniq, received.Result);
                // SendMail also records the mail in t_emailsend, with Sendstatic "1" after a
                // successful send.
                Assert.Equal("1", DbHelperMySQL.GetValue("select Sendstatic from t_emailsend where Toname = '" + uniq + "'"));
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from t_email where Username = '" + uniq + "'");
                DbHelperMySQL.ExecuteSql("delete from t_emailsend where Toname = '" + uniq + "'");
            }
        }

        [Fact]
        public void Mail_RefusedByServer_RecordedAsFailed()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // With refuse set, the server answers 550 to RCPT, so the send fails before DATA.
            Task<string> received = Smtp(listener, true);
            EmailSendEntity mail = new EmailSendEntity { Mailto = "nobody@localhost", Toname = uniq, Title = uniq, Content = "x" };
            try
            {
                // AddEmail stores the mail first and is expected to set mail.Tid, which the status
                // check below reads.
                Assert.True(new EmailSendService().AddEmail(mail));
                // This overload takes the server settings directly instead of the saved ones.
                string error = EmailSendService.SendMail(mail, new EmailEntity { Smtpserver = "127.0.0.1", Smtpport = ((IPEndPoint)listener.LocalEndpoint).Port, Emailaddress = "crm@localhost" });
                Assert.NotEqual("", error);
                // A failed send marks the stored row Sendstatic "2", where a successful one gives
                // "1".
                Assert.Equal("2", new EmailSendService().GetEmailListInfo(mail.Tid).Rows[0]["Sendstatic"].ToString());
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from t_emailsend where Toname = '" + uniq + "'");
            }
        }

        [Fact]
        public void File_UploadedDownloadedDeleted_MissingFileNotDownloaded()
        {
            string local = Path.Combine(Path.GetTempPath(), uniq + ".txt");
            File.WriteAllText(local, "content " + uniq);
            FileService files = new FileService();
            // Upload puts the file in the remote folder named uniq; the local file is then
            // removed, so the later download must come from the server.
            Assert.True(files.Upload(local, uniq));
            File.Delete(local);
            Assert.True(files.DownLoad(uniq, uniq + ".txt"));
            string copy = Path.Combine(Path.Combine(Com.TELMEBEX.AppCode.CodeTable.SysDir.UplaodFilePath, uniq), uniq + ".txt");
            Assert.Equal("content " + uniq, File.ReadAllText(copy));
            File.Delete(copy);
            // Delete takes the remote path as folder and file joined with a forward slash.
            files.Delete(uniq + "/" + uniq + ".txt");
            // Once the file is removed, DownLoad reports false rather than throwing; likewise,
            // Upload of the local file deleted above returns false.
            Assert.False(files.DownLoad(uniq, uniq + ".txt"));
            Assert.False(files.Upload(local, uniq));
        }

        [Fact]
        public void FormSms_FiltersTemplatesByKeyword()
        {
            // Two type-2 templates: one named uniq with text 'text one', and one named 'other'
            // whose text starts with uniq, so the keyword uniq matches one by name and the other
            // by text.
            DbHelperMySQL.ExecuteSql("insert into sms_mode_list (name, typeid, smstext) values ('" + uniq + "', 2, 'text one'), ('other', 2, '" + uniq + " two')");
            try
            {
                using (Forms.Params.FormSms form = new Forms.Params.FormSms())
                {
                    form.Show();
                    // The type is chosen and SelDataRow called before filtering;
                    // WhereArrsmsTypeLoad then reloads dgvSmsType by tbKeyWord.
                    Field<ComboBox>(form, "cbbType").SelectedValue = 2;
                    Call(form, "SelDataRow");
                    Field<TextBox>(form, "tbKeyWord").Text = uniq;
                    Call(form, "WhereArrsmsTypeLoad");
                    Assert.Equal(2, Field<DataGridView>(form, "dgvSmsType").Rows.Count);
                    // With the keyword one, only 'text one' of the two rows matches, and
                    // rtbMessage shows that template's text.
                    Field<TextBox>(form, "tbKeyWord").Text = "one";
                    Call(form, "WhereArrsmsTypeLoad");
                    Assert.Equal(1, Field<DataGridView>(form, "dgvSmsType").Rows.Count);
                    Assert.Equal("text one", Field<RichTextBox>(form, "rtbMessage").Text);
                }
            }
            finally
            {
                // Matches both inserted rows: one by name, and one by text beginning with uniq.
                DbHelperMySQL.ExecuteSql("delete from sms_mode_list where name = '" + uniq + "' or smstext like '" + uniq + "%'");
            }
        }

        [Fact]
        public void FormTelSet_ListsTelephoneSettings()
        {
            using (Forms.Params.FormTelSet form = new Forms.Params.FormTelSet())
            {
                form.Show();
                // Relies on at least two telephone settings already in the database; the test adds
                // none.
                Assert.True(Field<DataGridView>(form, "dgvInvoice").Rows.Count >= 2);
            }
        }
        [Fact]
        public void FormSmsMode_ReturnsTextOfPickedTemplate()
        {
            // GetValue runs the insert and returns last_insert_id() from the same call, so id is
            // the new template's id as text.
            string id = DbHelperMySQL.GetValue("insert into sms_mode_list (name, typeid, smstext) values ('" + uniq + "', 2, 'text " + uniq + "'); select last_insert_id();");
            try
            {
                using (Forms.Sms.FormSmsMode form = new Forms.Sms.FormSmsMode())
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "tvSmsModeType");
                    // The first child of the root is expected to list the typeid 2 templates, so
                    // the new row appears in the grid.
                    tree.SelectedNode = tree.Nodes[0].Nodes[0];
                    DataGridView grid = Field<DataGridView>(form, "dgvSmsMode");
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        // Every row listed for that node shows the same type name; the row
                        // matching id is made current for OK.
                        Assert.Equal("祝福短信", row.Cells["typename"].Value);
                        if (row.Cells["id"].Value.ToString() == id) grid.CurrentCell = row.Cells["id"];
                    }
                    // BtnOkClick copies the current row's text into smstext_bySelected, sets
                    // DialogResult to OK and hides the form.
                    Call(form, "BtnOkClick", null, EventArgs.Empty);
                    Assert.Equal("text " + uniq, form.smstext_bySelected);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.False(form.Visible);
                }
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from sms_mode_list where name = '" + uniq + "'");
            }
        }

        [Fact]
        public void FormSmsMode_ViewWithNoTemplateChosenIsNoOK()
        {
            // A new type under parent 1 with no templates, so selecting it empties dgvSmsMode.
            DbHelperMySQL.ExecuteSql("insert into sms_mode_type (name, parentid, rule) values ('" + uniq + "', 1, '01')");
            try
            {
                using (Forms.Sms.FormSmsMode form = new Forms.Sms.FormSmsMode())
                {
                    form.Show();
                    TreeView tree = Field<TreeView>(form, "tvSmsModeType");
                    // Single throws unless exactly one child node has this text.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == uniq);
                    Assert.Equal(0, Field<DataGridView>(form, "dgvSmsMode").Rows.Count);
                    // Pressing button1 with no row to pick must not close the form with OK.
                    Field<Button>(form, "button1").PerformClick();
                    Assert.NotEqual(DialogResult.OK, form.DialogResult);
                }
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from sms_mode_type where name = '" + uniq + "'");
            }
        }

        [Fact]
        public void UCEmail_PagesReadsAndDeletesMails()
        {
            // Taken one second early, so log rows stamped in the test's first second still match
            // Logtime >= @t in the cleanup.
            DateTime start = DateTime.Now.AddSeconds(-1);
            // Inserts 22 unread mails (ReadState 0) in group uniq; with PageSize rows on page one
            // and 2 on page two, the asserts below hold only for a PageSize of 20.
            for (int i = 0; i < 22; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into t_emailsend (Username, Title, Usergroupno, State, ReadState) values ('admin', 'mail " + i + "', '" + uniq + "', 1, 0)");
            }
            try
            {
                Forms.Email.UCEmail mailbox = new Forms.Email.UCEmail();
                ZZ_AppDefine.BusinessObject.EmailViewer.Grid = null;
                // The tag is set to uniq, the Usergroupno of the inserted rows, and the grid is
                // expected to list just those rows.
                Field<Panel>(mailbox, "pnlUserGroup").Tag = uniq;
                using (Form form = new Form())
                {
                    form.Controls.Add(mailbox);
                    form.Show();
                    DataGridView grid = Field<DataGridView>(mailbox, "dgvEmail");
                    Assert.Equal(Com.Client.RemoteObjectCall.EmailManager.PageSize, grid.Rows.Count);
                    Assert.Equal(2, Forms.Email.UCEmail.allPages);
                    Call(mailbox, "LllNextPageLinkClicked", null, null);
                    Assert.Equal(2, grid.Rows.Count);
                    // one of the page's two mails deleted: the page stays
                    grid.Rows[0].Cells[0].Value = true;
                    Call(mailbox, "LllDeleteSomeLinkClicked", null, null);
                    Assert.Equal("2", Field<Label>(mailbox, "lblCurrentPage").Text);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("mail 0", grid.Rows[0].Cells["Title"].Value);
                    // Each row's Tag holds its Tid, used here to query the stored row.
                    string no = grid.Rows[0].Tag.ToString();
                    grid.CurrentCell = grid.Rows[0].Cells["Title"];
                    // Double-clicking the row is expected to mark it read, changing ReadState from
                    // 0 to 1.
                    Call(mailbox, "DgvEmailCellDoubleClick", null, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0));
                    Assert.Equal("1", DbHelperMySQL.GetValue("select ReadState from t_emailsend where Tid = " + no));
                    Field<CheckBox>(mailbox, "ckbSelectAll").Checked = true;
                    // Selecting all on the one-row last page empties it, and the view falls back
                    // to a full page of the 20 rows left.
                    Call(mailbox, "LllDeleteSomeLinkClicked", null, null);
                    Assert.False(DbHelperMySQL.Exists("select count(*) from t_emailsend where Tid = " + no));
                    Assert.Equal(Com.Client.RemoteObjectCall.EmailManager.PageSize, grid.Rows.Count);
                }
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from t_emailsend where Usergroupno = '" + uniq + "'");
                // Removes the operation-log rows written under this module since start by the
                // mailbox actions.
                DbHelperMySQL.ExecuteSql("delete from t_operatelog where Logmodule = '邮件' and Logtime >= @t", new MySql.Data.MySqlClient.MySqlParameter("@t", start));
            }
        }

        [Fact]
        public void UCEmail_ListsOnlyTheChosenQuarter()
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            // other is a quarter other than the current one: 1 from April on, else 2; other*3-1 is
            // its middle month, February or May, and day 15 keeps the date valid in both.
            int other = DateTime.Now.Month > 3 ? 1 : 2;
            // Inserts 21 mails without a Senddate, expected in the current quarter, plus one 'old'
            // mail dated in quarter other.
            for (int i = 0; i < 21; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into t_emailsend (Username, Title, Usergroupno) values ('admin', 'mail " + i + "', '" + uniq + "')");
            }
            DbHelperMySQL.ExecuteSql("insert into t_emailsend (Username, Title, Usergroupno, Senddate) values ('admin', 'old', '" + uniq + "', @d)",
                new MySql.Data.MySqlClient.MySqlParameter("@d", new DateTime(DateTime.Now.Year, other * 3 - 1, 15)));
            try
            {
                Forms.Email.UCEmail mailbox = new Forms.Email.UCEmail();
                Field<Panel>(mailbox, "pnlUserGroup").Tag = uniq;
                using (Form form = new Form())
                {
                    form.Controls.Add(mailbox);
                    form.Show();
                    DataGridView grid = Field<DataGridView>(mailbox, "dgvEmail");
                    ComboBox quarter = Field<ComboBox>(mailbox, "cmbQuarter");
                    int now = quarter.SelectedIndex;
                    // Index other-1 selects quarter other, so index 0 is the first quarter;
                    // RefreshMailBox reloads the grid with that quarter.
                    quarter.SelectedIndex = other - 1;
                    Call(mailbox, "RefreshMailBox");
                    // Only 'old' falls in that quarter, giving one page and one row.
                    Assert.Equal(1, Forms.Email.UCEmail.allPages);
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal("old", grid.Rows[0].Cells["Title"].Value);
                    quarter.SelectedIndex = now;
                    Call(mailbox, "RefreshMailBox");
                    // Back in the current quarter, the 21 mails take two pages, with the newest,
                    // mail 20, first.
                    Assert.Equal(2, Forms.Email.UCEmail.allPages);
                    Assert.Equal("mail 20", grid.Rows[0].Cells["Title"].Value);
                    Call(mailbox, "LllNextPageLinkClicked", null, null);
                    // Page two holds the one leftover row, mail 0.
                    Assert.Equal(1, grid.Rows.Count);
                    Field<CheckBox>(mailbox, "ckbSelectAll").Checked = true;
                    // Emptying the last page returns the view to page one: 20 rows headed by mail
                    // 20.
                    Call(mailbox, "LllDeleteSomeLinkClicked", null, null);
                    Assert.Equal(Com.Client.RemoteObjectCall.EmailManager.PageSize, grid.Rows.Count);
                    Assert.Equal("mail 20", grid.Rows[0].Cells["Title"].Value);
                }
            }
            finally
            {
                DbHelperMySQL.ExecuteSql("delete from t_emailsend where Usergroupno = '" + uniq + "'");
                DbHelperMySQL.ExecuteSql("delete from t_operatelog where Logmodule = '邮件' and Logtime >= @t", new MySql.Data.MySqlClient.MySqlParameter("@t", start));
            }
        }

        [Fact]
        public void UCEmail_WrittenMailSentToLocalListenerAndSavedMailListed()
        {
            // A manager user named uniq, signed in below, so the mailbox works with this user's
            // settings and mails.
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserRole, UserRoleText, UserRoleValue, UserGroup) values ('" + uniq + "', 3, '经理', 'manager', '总部')");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Task<string> received = Smtp(listener, false);
            try
            {
                Assert.True(SignIn.Login(uniq));
                // Saved for the signed-in user, so the mailbox's send reaches the local server.
                new EmailService().SaveEmailInfo(new EmailEntity { Username = uniq, Smtpserver = "127.0.0.1", Smtpport = ((IPEndPoint)listener.LocalEndpoint).Port, Emailaddress = "crm@localhost" });
                Forms.Email.UCEmail mailbox = new Forms.Email.UCEmail();
                using (Form form = new Form())
                {
                    form.Controls.Add(mailbox);
                    form.Show();
                    DataGridView grid = Field<DataGridView>(mailbox, "dgvEmail");
                    // The first pass sends and the second only saves; Smtp serves a single
                    // session, which the send uses.
                    foreach (string title in new[] { "sent " + uniq, "saved " + uniq })
                    {
                        // BtnWriteClick opens a blank compose view, which the test fills through
                        // its text boxes.
                        Call(mailbox, "BtnWriteClick", null, EventArgs.Empty);
                        Field<TextBox>(mailbox, "txtAccount").Text = "guest@localhost";
                        Field<TextBox>(mailbox, "txtRemark").Text = title;
                        Field<TextBox>(mailbox, "txtContent").Text = "body " + title;
                        Field<Button>(mailbox, title.StartsWith("sent") ? "btnSend" : "btnSaveEmail").PerformClick();
                        // After either button, pnlStatus is visible and the grid lists the new
                        // mail by its title.
                        Assert.True(Field<Panel>(mailbox, "pnlStatus").Visible);
                        Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => title.Equals(r.Cells["Title"].Value));
                    }
                    Assert.True(received.Wait(10000));
                    Assert.Contains("body sent " + uniq, received.Result);
                    Assert.Equal("1", DbHelperMySQL.GetValue("select Sendstatic from t_emailsend where Title = 'sent " + uniq + "'"));
                }
            }
            finally
            {
                // Stops the listener even if no client ever connected.
                listener.Stop();
                DbHelperMySQL.ExecuteSql("delete from t_email where Username = '" + uniq + "'");
                // Matches both titles, 'sent ...' and 'saved ...', since each ends with uniq.
                DbHelperMySQL.ExecuteSql("delete from t_emailsend where Title like '%" + uniq + "'");
                DbHelperMySQL.ExecuteSql("delete from t_user where UserName = '" + uniq + "'");
            }
        }

        [Fact]
        public void FrmSmsSend_PickedTemplateIsSent()
        {
            string text = "text " + uniq;
            DbHelperMySQL.ExecuteSql("insert into sms_mode_list (name, typeid, smstext) values ('" + uniq + "', 2, '" + text + "')");
            // SalesTests.Answer hands forms to this callback through the timer; the callback acts
            // only on a visible FormSmsMode, picking the template named uniq and confirming it as
            // a user would.
            Timer timer = SalesTests.Answer(f =>
            {
                if (!(f is Forms.Sms.FormSmsMode) || !f.Visible) return;
                TreeView tree = Field<TreeView>(f, "tvSmsModeType");
                tree.SelectedNode = tree.Nodes[0].Nodes[0];
                DataGridView grid = Field<DataGridView>(f, "dgvSmsMode");
                foreach (DataGridViewRow row in grid.Rows) if (row.Cells["name"].Value.ToString() == uniq) grid.CurrentCell = row.Cells["name"];
                Call(f, "BtnOkClick", null, EventArgs.Empty);
            });
            try
            {
                using (Forms.Salerecord.FrmSmsSend send = new Forms.Salerecord.FrmSmsSend())
                {
                    // SetQuery supplies a one-row customer list with Custname and Cellphone.
                    send.SetQuery("select '" + uniq + "' as Custname, '13900000000' as Cellphone");
                    send.Show();
                    // btnMode is expected to open FormSmsMode, which the timer callback answers;
                    // the picked text then fills txtContent.
                    SalesTests.Field<Button>(send, "btnMode").PerformClick();
                    Assert.Equal(text, send.txtContent.Text);
                    // Sending stores the message in t_sms, where it is found by its content.
                    send.btnSend.PerformClick();
                    Assert.True(DbHelperMySQL.Exists("select count(*) from t_sms where SMSCONTENT = '" + text + "'"));
                }
            }
            finally
            {
                // Stopped first, so the callback no longer acts on forms once the test ends.
                timer.Stop();
                DbHelperMySQL.ExecuteSql("delete from sms_mode_list where name = '" + uniq + "'");
                DbHelperMySQL.ExecuteSql("delete from t_sms where SMSCONTENT = '" + text + "'");
            }
        }
    }
}
