/*
 * Exercises the notice, alarm, SMS, message and password code against the live MySQL database and
 * real WinForms controls. Each test instance takes a tick-stamped user name u and makes it the
 * current user. Every row a test creates carries u or a name that starts with u. Dispose deletes
 * those rows by the pattern u% and restores the signed-in globals captured in the field
 * initialisers. The UI tests place UCNotice on a shown form through ShowNotices and call its
 * non-public handlers by reflection through Call. They then read the grid through Grid and RowOf,
 * so the controls are found by their names dgvNotice, textBox1 and so on.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Message;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using Xunit;
using ZHKCommons;

namespace Com.TELMEBEX.Tests
{
    /// <summary>Notices, alarms and messages: rows carry a user name of their own and are removed after.</summary>
    public class NoticeTests : IDisposable
    {
        /// <summary>
        /// Unique per instance. Derived names such as u + "9", u + "on", u + "h" and u + "x" all
        /// start with u, so the u% pattern in Dispose removes them too.
        /// </summary>
        private readonly string u = "nt" + DateTime.Now.Ticks;
        /// <summary>
        /// Set only when the birthday test inserted the t_column row itself. Dispose then removes
        /// that definition, and it leaves a definition that already existed untouched.
        /// </summary>
        private bool birthdayColumnAdded;
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the user name that
        /// was current before the constructor replaces it with u.
        /// </summary>
        private readonly string[] signedIn = { FormMain.UserTid, FormMain.UserRoleValue, GlobalInfo.Instance.UserName };

        public NoticeTests()
        {
            GlobalInfo.Instance.UserName = u;
        }

        public void Dispose()
        {
            FormMain.UserTid = signedIn[0];
            FormMain.UserRoleValue = signedIn[1];
            GlobalInfo.Instance.UserName = signedIn[2];
            // The t_notice delete comes first because its subquery finds u's customers in
            // t_customer. Deleting t_customer earlier would leave the birthday notices, which are
            // keyed by customer Tid through Mainkey, behind.
            foreach (string sql in new[] { "delete from t_notice where Username like @u or Mainkey in (select Tid from t_customer where Username like @u)",
                "delete from t_sms where RECEIVELIST like @u", "delete from sms_gateway_log where mobile like @u", "delete from t_customer where Username like @u",
                "delete from t_message where Username like @u", "delete from t_sysparam where PARAMNAME like @u", "delete from t_user where UserName like @u",
                "delete from t_receipt where houseid like @u", "delete from t_signinout where Username like @u" })
            {
                DbHelperMySQL.ExecuteSql(sql, new MySqlParameter("@u", u + "%"));
            }
            if (birthdayColumnAdded)
            {
                // Matched by table and column title, so the Cf48 mapping inserted by the birthday
                // test is removed whichever field it used.
                DbHelperMySQL.ExecuteSql("delete from t_column where Dtable = 't_customer' and Columnname = '生日'");
            }
        }

        /// <summary>
        /// Filter text for the service methods that take a raw where clause. u is "nt" followed by
        /// digits, so it sits inside the quotes as is.
        /// </summary>
        private string Mine { get { return "Username = '" + u + "'"; } }

        [Fact]
        public void NoticesAreAddedListedByEachQueryAndDeleted()
        {
            NoticeService service = new NoticeService();
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            NoticeEntity due = new NoticeEntity { Username = u, Noticecontent = "回访张三", Begdate = today };
            NoticeEntity coming = new NoticeEntity { Username = u, Noticecontent = "回访李四", Begdate = DateTime.Today.AddDays(2).ToString("yyyy-MM-dd") };
            Assert.True(service.AddNotice(due));
            Assert.True(service.AddNotice(coming));
            // GetNotice returns both of u's rows, while GetNoticeList returns only one of the two,
            // one dated today and one two days ahead.
            Assert.Equal(2, service.GetNotice(Mine).Rows.Count);
            Assert.Single(service.GetNoticeList(Mine).Rows);
            // AddNotice fills due.Tid, which the lookups below depend on.
            Assert.Equal("回访张三", service.getNoticeInfo(due.Tid).Noticecontent);

            due.Noticecontent = "回访张三 电话";
            Assert.True(service.updateNoticeInfo(due, due.Tid));
            Assert.Equal("回访张三 电话", service.getNoticeInfo(due.Tid).Noticecontent);
            // Before the state change, the due notice shows in the will-see, DQNewSee and today
            // lists. It is absent from the seen list when "已回访" is passed as the handled state.
            Assert.Single(service.GetNotice_WillSee("", u, today).Rows);
            Assert.Single(service.GetNotice_DQNewSee("", u, today).Rows);
            Assert.Single(service.GetNotice_TodaySee("", u, today, "已回访").Rows);
            Assert.Empty(service.GetNotice_Seed("", u, today, "已回访").Rows);

            // Marking it handled moves it from the today list to the seen list and drops it from
            // DQNewSee.
            Assert.True(service.UpdateNoticeStat("已回访", "Tid = " + due.Tid));
            Assert.Empty(service.GetNotice_TodaySee("", u, today, "已回访").Rows);
            Assert.Single(service.GetNotice_Seed("", u, today, "已回访").Rows);
            Assert.Empty(service.GetNotice_DQNewSee("", u, today).Rows);
            DataRow stat = service.NowNoticeStatic(Mine).Rows[0];
            // With both notices present, NowNoticeStatic reports Counts 1 and Handled 1 for u.
            Assert.Equal("1", stat["Counts"].ToString());
            Assert.Equal("1", stat["Handled"].ToString());

            Assert.True(service.deleteNotice(Mine));
            // After deletion, getNoticeInfo returns null rather than an empty entity.
            Assert.Null(service.getNoticeInfo(due.Tid));
        }

        [Fact]
        public void BirthdayNoticeRaisesAnAlarmAndSendsTheReminderSms()
        {
            // GetValue yields "" when no customer field is mapped to the birthday title, which is
            // the case handled next.
            string field = DbHelperMySQL.GetValue("select Mapfield from t_column where Dtable = 't_customer' and Columnname = '生日'");
            if (field == "")
            {
                field = "Cf48";
                birthdayColumnAdded = DbHelperMySQL.ExecuteSql("insert into t_column (Dtable, Mapfield, Columnname, Columntype) values ('t_customer', 'Cf48', '生日', 'date')") > 0;
            }
            string mobile = u + "9";
            // The birthday is 1990 plus today's month and day, so it falls on today in any year.
            // For example, on 07-15 it is stored as 1990-07-15.
            DbHelperMySQL.ExecuteSql("insert into t_customer (Username, Cf01, Cf02, " + field + ") values (@u, '王五', @m, @b)",
                new MySqlParameter("@u", u), new MySqlParameter("@m", mobile), new MySqlParameter("@b", "1990-" + DateTime.Today.ToString("MM-dd")));
            AlarmService alarm = new AlarmService();
            alarm.CreateBirthDayNotice();
            // The second call must not add a second alarm, as the count of 1 below shows.
            alarm.CreateBirthDayNotice();
            Assert.Equal(1, SysService.AlarmCount());
            Assert.Contains(AlarmService.lstAlarm, a => a.Contains("王五 生日"));

            // An on switch with value '1' and the message text under the 短信设置 group, both named
            // after u so Dispose removes them.
            DbHelperMySQL.ExecuteSql("insert into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values ('短信设置', @on, '1'), ('短信设置', @text, '生日快乐')",
                new MySqlParameter("@on", u + "on"), new MySqlParameter("@text", u + "text"));
            alarm.sendSms(u + "on", u + "text", "生日");
            // Sending twice still leaves one t_sms row for the mobile. That row has SENDSTATIC 1,
            // a result starting with "0:", and the text logged by the gateway.
            alarm.sendSms(u + "on", u + "text", "生日");
            DataTable sms = DbHelperMySQL.Query("select * from t_sms where RECEIVELIST = @m", new MySqlParameter("@m", mobile)).Tables[0];
            Assert.Single(sms.Rows);
            Assert.Equal("1", sms.Rows[0]["SENDSTATIC"].ToString());
            Assert.StartsWith("0:", sms.Rows[0]["RESULT"].ToString());
            Assert.Equal("生日快乐", DbHelperMySQL.GetValue("select content from sms_gateway_log where mobile = @m", new MySqlParameter("@m", mobile)));
        }

        [Fact]
        public void GatewayRefusesASmsWithoutMobile()
        {
            string result;
            // An empty mobile is refused with false and a result text that starts with -1.
            Assert.False(SysService.SendSms("", "x", out result));
            Assert.StartsWith("-1", result);
        }

        [Fact]
        public void MessagesAreListedTwentyAPage()
        {
            // 21 rows of u, titled m0 to m20, one more than a page holds.
            for (int i = 0; i < 21; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into t_message (Username, Title) values (@u, @t)", new MySqlParameter("@u", u), new MySqlParameter("@t", "m" + i));
            }
            MessageService service = new MessageService();
            DataTable page = service.getMessageList(1);
            Assert.Equal(MessageService.PAGESIZE, page.Rows.Count);
            // The first page starts with the newest row, m20. recordTotal counts every user's
            // messages, hence >= 21, while GetRecordCount below counts u's rows only.
            Assert.Equal("m20", page.Rows[0]["Title"].ToString());
            Assert.True(MessageService.recordTotal >= 21);
            Assert.Equal(21, service.GetRecordCount("t_message", Mine));
        }

        /// <summary>A keeper u (password p) with a receipt; notices of u and of another user; UCNotice shown in a form.</summary>
        private Forms.Notice.UCNotice ShowNotices(out string receipt)
        {
            // The keeper account becomes the signed-in user through FormMain.UserTid and
            // UserRoleValue, which Dispose restores.
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserPass, UserRole, UserRoleValue) values (@u, 'p', 4, @r)",
                new MySqlParameter("@u", u), new MySqlParameter("@r", Globals.ROLE_KEEPER));
            FormMain.UserTid = DbHelperMySQL.GetValue("select Tid from t_user where UserName = @u", new MySqlParameter("@u", u));
            FormMain.UserRoleValue = Globals.ROLE_KEEPER;
            // Insert and last_insert_id run in one GetSingle call, so receipt is the Tid of the
            // row just added.
            receipt = DbHelperMySQL.GetSingle("insert into t_receipt (houseid, state) values (@h, '待审'); select last_insert_id();", new MySqlParameter("@h", u + "h")).ToString();
            // Three notices: 承租甲 links to the receipt, 承租乙 has an empty Mainkey, and 承租丙 belongs
            // to another user, u + "x", with the same receipt.
            foreach (string[] n in new[] { new[] { u, "承租甲", receipt }, new[] { u, "承租乙", "" }, new[] { u + "x", "承租丙", receipt } })
            {
                DbHelperMySQL.ExecuteSql("insert into t_notice (Username, Title, Mainkey, recordtype, Begdate, statetext) values (@u, @t, @m, 1, now(), '未读')",
                    new MySqlParameter("@u", n[0]), new MySqlParameter("@t", n[1]), new MySqlParameter("@m", n[2]));
            }
            Form host = new Form();
            Forms.Notice.UCNotice notice = new Forms.Notice.UCNotice();
            host.Controls.Add(notice);
            host.Show();
            return notice;
        }

        private static object Call(object target, string name, params object[] args)
        {
            // GetMethod returns null for a missing name, which makes Invoke throw
            // NullReferenceException. An overloaded name throws AmbiguousMatchException.
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static DataGridView Grid(Forms.Notice.UCNotice notice)
        {
            // Find searches nested controls. Indexing 0 throws if the grid is absent.
            return (DataGridView)notice.Controls.Find("dgvNotice", true)[0];
        }

        private static int RowOf(DataGridView grid, string title)
        {
            // Column 3 holds the title. First throws when no row has it.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[3].Value.ToString() == title).Index;
        }

        [Fact]
        public void UCNoticeListsFiltersOpensAndDeletesTheUsersNotices()
        {
            string receipt;
            Forms.Notice.UCNotice notice = ShowNotices(out receipt);
            DataGridView grid = Grid(notice);
            // Only u's two notices are listed. 承租丙 of u + "x" is not.
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("本人处理", notice.Controls.Find("lblProxyTo", true)[0].Text);

            notice.Controls.Find("textBox1", true)[0].Text = "甲";
            Call(notice, "BtnSubmitClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            // Double-clicking the 承租甲 row opens the receipt named by its Mainkey, so the house id
            // is u + "h".
            Call(notice, "DgvNoticeCellDoubleClick", grid, new DataGridViewCellEventArgs(3, 0));
            Forms.Receipt.FormOtherReceipt opened = Application.OpenForms.OfType<Forms.Receipt.FormOtherReceipt>().Single();
            Assert.Equal(u + "h", opened.txtHouseid.Text);
            opened.txtState.Text = "已审";
            opened.BtnSaveClick(null, EventArgs.Empty);
            Assert.Equal("已审", DbHelperMySQL.GetValue("select state from t_receipt where tid = " + receipt));
            opened.Close();

            notice.Controls.Find("textBox1", true)[0].Text = "";
            Call(notice, "BtnSubmitClick", null, EventArgs.Empty);
            // Ticking the check column of 承租乙 and deleting removes only that notice, from both the
            // grid and t_notice.
            grid.Rows[RowOf(grid, "承租乙")].Cells["check"].Value = true;
            Call(notice, "BtnDeleteClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            Assert.Equal("1", DbHelperMySQL.GetValue("select count(*) from t_notice where Username = @u", new MySqlParameter("@u", u)));
            notice.ParentForm.Close();
        }

        [Fact]
        public void UCNoticeKeepsTheBeginDateChosenWhenTheEndDateIsFocused()
        {
            string receipt;
            Forms.Notice.UCNotice notice = ShowNotices(out receipt);
            // A third notice dated three days back. The calendar picks that day while the end
            // picker has focus, and the begin picker must still take the calendar date.
            DbHelperMySQL.ExecuteSql("insert into t_notice (Username, Title, recordtype, Begdate, statetext) values (@u, '三天前', 1, now() - interval 3 day, '未读')", new MySqlParameter("@u", u));
            ((MonthCalendar)notice.Controls.Find("monthCalendar", true)[0]).SetDate(DateTime.Today.AddDays(-3));
            DateTimePicker end = (DateTimePicker)notice.Controls.Find("dTimeEndPicker", true)[0];
            Assert.True(end.Focus());
            Call(notice, "BtnSubmitClick", null, EventArgs.Empty);
            Assert.Equal(DateTime.Today.AddDays(-3), ((DateTimePicker)notice.Controls.Find("dTimeBegPicker", true)[0]).Value.Date);
            Assert.Equal(3, Grid(notice).Rows.Count);
            notice.ParentForm.Close();
        }

        [Fact]
        public void UCNoticeHidesOtherUsersNoticesAndOpensNoRowWithoutTid()
        {
            string receipt;
            Forms.Notice.UCNotice notice = ShowNotices(out receipt);
            DataGridView grid = Grid(notice);
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells[3].Value.ToString() == "承租丙");
            // 承租乙 has no Mainkey, so double-clicking it must open no receipt form.
            Call(notice, "DgvNoticeCellDoubleClick", grid, new DataGridViewCellEventArgs(3, RowOf(grid, "承租乙")));
            Assert.Empty(Application.OpenForms.OfType<Forms.Receipt.FormOtherReceipt>());
            notice.ParentForm.Close();
        }

        [Fact]
        public void SignInReminderStopsOnceSignedIn()
        {
            string receipt;
            Forms.Notice.UCNotice notice = ShowNotices(out receipt);
            // A notice with recordtype 23 is the sign-in reminder that the timeout handler acts
            // on.
            DbHelperMySQL.ExecuteSql("insert into t_notice (Username, Title, recordtype, Begdate, statetext) values (@u, '签到提醒', 23, now(), '未读')", new MySqlParameter("@u", u));
            Call(notice, "BtnSubmitClick", null, EventArgs.Empty);
            Call(notice, "DgvNoticeCellDoubleClick", Grid(notice), new DataGridViewCellEventArgs(3, RowOf(Grid(notice), "签到提醒")));
            int shown = 0;
            // Answer polls open forms every 100 ms on the UI thread, so it can click 签到 inside the
            // modal SignInOut dialog.
            Timer timer = SalesTests.Answer(f => { if (f is Forms.Notice.SignInOut) { shown++; ((Forms.Notice.SignInOut)f).btnSignIn.PerformClick(); } });
            try
            {
                Call(notice, "FlushTimerSignInTimeout", null, EventArgs.Empty);
                Call(notice, "FlushTimerSignInTimeout", null, EventArgs.Empty);
                // After one sign-in, the second timeout must not show the dialog again.
                Assert.Equal(1, shown);
            }
            finally { timer.Stop(); FormMain.brdcstOffice.Dispose(); notice.ParentForm.Close(); }
        }

        [Fact]
        public void ModifyPassChecksTheOldPasswordAndSavesTheNewOne()
        {
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserPass) values (@u, 'old')", new MySqlParameter("@u", u));
            string tid = DbHelperMySQL.GetValue("select Tid from t_user where UserName = @u", new MySqlParameter("@u", u));
            Forms.Svc.ModifyPass form = new Forms.Svc.ModifyPass(tid);
            form.txtOld.Text = "bad";
            form.txtNew.Text = form.txtConfirm.Text = "new";
            // A wrong old password only sets the message. The right one stores the new password in
            // t_user.
            form.BtnOkClick(null, EventArgs.Empty);
            Assert.Equal("原密码不正确", form.lblMessage.Text);
            form.txtOld.Text = "old";
            form.BtnOkClick(null, EventArgs.Empty);
            Assert.Equal("new", DbHelperMySQL.GetValue("select UserPass from t_user where Tid = " + tid));
        }
    }
}
