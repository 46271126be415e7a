/*
 * Integration tests that drive the customer screens against the live MySQL database, reaching
 * their private controls and event handlers by reflection through Call and Field. Each instance
 * takes a unique name u from the clock, makes it the signed-in user name and clears CFService's
 * static filter and sort strings. Dispose puts back the user name, user Tid and admin flag
 * captured before the constructor ran, and deletes every t_customer, t_see, t_user and t_notice
 * row keyed by a name starting with u. Handlers that block on a dialog are answered by Answer, a
 * timer that scans the open forms until the test stops it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.CodeTable;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SeeCustomer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.DBUtility;
using Com.TELMEBEX.Forms.Customer;
using Com.TELMEBEX.Forms.NewSys;
using Com.TELMEBEX.Forms.Params;
using Com.TELMEBEX.Forms.See;
using Com.TELMEBEX.Forms.SeeCustomer;
using KHSYSBLL.SysParam;
using MySql.Data.MySqlClient;
using Xunit;
using ZHKCommons;

namespace Com.TELMEBEX.Tests
{
    /// <summary>Customer screens: each test's rows carry the user name u and are removed after.</summary>
    public class CustomerScreenTests : IDisposable
    {
        /// <summary>
        /// Every name a test stores is u plus a suffix (u + "甲", u + "m", u + "s"), so the prefix
        /// match in Dispose finds them all.
        /// </summary>
        private readonly string u = "cs" + DateTime.Now.Ticks;
        /// <summary>
        /// Field initializers run before the constructor body, so these three keep the values from
        /// before the test changes them, and Dispose restores them.
        /// </summary>
        private readonly string userBefore = GlobalInfo.Instance.UserName;
        private readonly string tidBefore = FormMain.UserTid;
        private readonly bool adminBefore = FormMain.isAdmin;
        /// <summary>
        /// One instance serves AddCustomer and the counts, so the customers that AddCustomer adds
        /// are the ones later counted.
        /// </summary>
        private readonly CFService cf = new CFService();

        public CustomerScreenTests()
        {
            GlobalInfo.Instance.UserName = u;
            // These statics carry over between tests; left set, a filter from an earlier test
            // could narrow the lists that the assertions count.
            CFService.condition = "";
            CFService.sortCond = "";
        }

        public void Dispose()
        {
            GlobalInfo.Instance.UserName = userBefore;
            FormMain.UserTid = tidBefore;
            FormMain.isAdmin = adminBefore;
            // A Seeid left here would make the next test's screens start on this test's customer,
            // which Dispose is about to delete.
            CFService.cf_seeid = "";
            foreach (string sql in new[] { "delete from t_customer where Username like @u", "delete from t_see where Seeid like @u",
                "delete from t_user where UserName like @u", "delete from t_notice where Username like @u or Bymodo like @u" })
            {
                // The parameter is u + "%", so each LIKE removes every key that begins with the
                // prefix.
                DbHelperMySQL.ExecuteSql(sql, new MySqlParameter("@u", u + "%"));
            }
        }

        /// <summary>
        /// Finds an instance method of any visibility by name and invokes it; handlers get null for
        /// their sender and event arguments. An unknown name gives a null method and so a
        /// NullReferenceException, and an overloaded name throws AmbiguousMatchException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Reads an instance field of any visibility and casts it to T, which is how the tests
            // get at the forms' private controls.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>Runs act on every open form while the call in between waits on a dialog.</summary>
        private static Timer Answer(Action<Form> act)
        {
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, and a
            // modal dialog pumps them, so act runs while the handler under test is blocked; every
            // 100 ms each open form is offered to act.
            Timer timer = new Timer { Interval = 100 };
            // The open forms are copied first because act may close a form, which would change
            // Application.OpenForms during the loop.
            timer.Tick += delegate { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) act(f); };
            timer.Start();
            // The caller must Stop the timer, or act keeps running against later tests' forms.
            return timer;
        }

        /// <summary>Adds a customer through CFService and returns its Seeid.</summary>
        private string AddCustomer(string name, string mobile, string linkman)
        {
            // Cf01 is the name, Cf02 the mobile and Cf04 the linkman; on failure CFService.message
            // becomes the assertion message.
            Assert.True(cf.ExecuteCFEntity(new List<ColumnEntity> { new ColumnEntity { Mapfield = "Cf01", Fieldvalue = name },
                new ColumnEntity { Mapfield = "Cf02", Fieldvalue = mobile }, new ColumnEntity { Mapfield = "Cf04", Fieldvalue = linkman } }, "", "add"), CFService.message);
            // After an add, the new customer's Seeid is read from CFService.autocode.
            return CFService.autocode;
        }

        private string Value(string field, string seeid)
        {
            // The field name is pasted into the SQL, so it must be a column name or an expression.
            return DbHelperMySQL.GetValue("select " + field + " from t_customer where Seeid=@s", new MySqlParameter("@s", seeid));
        }

        [Fact]
        public void FormCustomer_OpenedAsSalerecordDoes_SavesEditedFieldAndWalksRows()
        {
            string first = AddCustomer(u + "甲", u + "1", "");
            string second = AddCustomer(u + "乙", u + "2", "");
            // Cf05 is set straight in the database, not on the form, so the later check shows that
            // saving keeps a field that the edit did not touch.
            DbHelperMySQL.ExecuteSql("update t_customer set Cf05 = '华南' where Seeid=@s", new MySqlParameter("@s", first));
            string tid = DbHelperMySQL.GetValue("select Tid from t_customer where Seeid=@s", new MySqlParameter("@s", first));
            // The row comes from sale_record_proc for this user and the first customer's Tid;
            // Rows[0] throws if the procedure returns nothing.
            DataRow dr = CommonDBFunction.getDataTable("exec sale_record_proc @querytype=100,  @p1=\"" + u + "\",@p2=\"" + tid + "\"").Rows[0];
            // Opened in "add" mode but filled from an existing row; the test expects the save to
            // update that row, not to add one.
            FormCustomer form = new FormCustomer("cus", "add");
            form.SetData(dr);
            form.Show();
            try
            {
                GroupBox fields = Field<GroupBox>(form, "gbFields");
                // The form is expected to lay out one control per custom field, each named after
                // its column.
                Assert.Equal(u + "甲", fields.Controls["Cf01"].Text);
                fields.Controls["Cf03"].Text = "高个";
                Call(form, "BtnSaveMemberDataClick", null, null);
                Assert.Equal("高个", Value("Cf03", first));
                Assert.Equal("华南", Value("Cf05", first));

                // The search by u matches both customers, so the grid holds two rows.
                Field<TextBox>(form, "tbKeyWord").Text = u;
                Call(form, "TbKeyWordKeyUp", null, new KeyEventArgs(Keys.Enter));
                Assert.Equal(2, Field<DataGridView>(form, "dgvSetDate").Rows.Count);
                // Which row ends up shown after last and then next is left open; the test only
                // requires that cf_seeid follows the customer whose name is shown.
                Call(form, "BtnLastRowClick", null, null);
                Call(form, "BtnNextRowClick", null, null);
                string shown = fields.Controls["Cf01"].Text;
                Assert.Equal(shown == u + "甲" ? first : second, CFService.cf_seeid);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FormCustomer_RefusesAMissingName()
        {
            FormCustomer form = new FormCustomer("cus", "add");
            form.Show();
            string shown = null;
            // A form counts as the warning when its type name contains MessageBox; its caption is
            // kept and the form closed, so the submit handler can return.
            Timer timer = Answer(f => { if (f.GetType().Name.Contains("MessageBox")) { shown = f.Text; f.Close(); } });
            try
            {
                // Only the mobile is filled; the name Cf01 stays empty, which is the case under
                // test.
                Field<GroupBox>(form, "gbFields").Controls["Cf02"].Text = u + "9";
                Call(form, "BtnSubmitClick", null, null);
            }
            finally { timer.Stop(); form.Close(); }
            Assert.NotNull(shown);
            // The mobile, which is unique to this test, must not have reached t_customer.
            Assert.Equal("0", DbHelperMySQL.GetValue("select count(*) from t_customer where Cf02=@m", new MySqlParameter("@m", u + "9")));
        }

        [Fact]
        public void UCTel_PagesDeletesCheckedAndShowsByPhone()
        {
            // Twenty-one customers share linkman u, one more than the 20 rows the test expects on
            // a page, so page 2 holds exactly one.
            for (int i = 0; i < 21; i++) AddCustomer(u + "客户" + i, u + "m" + i, u);
            UCTel tel = new UCTel();
            Form host = new Form();
            host.Controls.Add(tel);
            host.Show();
            try
            {
                DataGridView grid = Field<DataGridView>(tel, "dataGridViewSelect");
                Field<TextBox>(tel, "txtLinkman").Text = u;
                Call(tel, "BtnSearchClick", null, null);
                Assert.Equal(20, grid.Rows.Count);
                Call(tel, "LllNextPageClick", null, null);
                Assert.Equal("2", Field<Label>(tel, "lblCurrentPage").Text);
                Assert.Single(grid.Rows);
                // Ticking the chk cell of that single row marks it for the delete, leaving 20.
                grid.Rows[0].Cells["chk"].Value = true;
                Call(tel, "LllDeleteSomeLinkClicked", null, null);
                Assert.Equal("20", cf.GetCounts("Username = '" + u + "'"));

                // The lookup by phone u + "m7" must show only the customer added with that mobile.
                tel.ShowFormShow(u + "m7");
                Assert.Single(grid.Rows);
                Assert.Equal(u + "客户7", grid.Rows[0].Cells["Cf01"].Value);
            }
            finally { host.Close(); }
        }

        [Fact]
        public void FormSelect_PicksTheCustomerClickedOnUCTel()
        {
            string seeid = AddCustomer(u + "丙", u + "3", "");
            string tid = Value("Tid", seeid);
            UCTel tel = new UCTel();
            // The host form has no variable; it is closed through tel.ParentForm in the finally.
            new Form { Controls = { tel } }.Show();
            tel.ShowFormShow(u + "3");
            // Clicks column 1 of the first row, which after the phone lookup is the customer just
            // added.
            Call(tel, "DgvNewCellContentClick", null, new DataGridViewCellEventArgs(1, 0));
            // FormSelect is driven through static fields set before it is constructed.
            FormSelect.selectName = "Custquery";
            FormSelect.mainkey = "Tid";
            FormSelect.formfield = "Tid,Stid,Membername";
            FormSelect form = new FormSelect();
            try { form.Show(); }
            finally { GlobalInfo.Instance.TorteroMarket = null; form.Dispose(); tel.ParentForm.Close(); }
            // The load is expected to overwrite mainkey with the clicked customer's Tid, and
            // isfromtab with "1@", Tid, Seeid and name joined by "@" with a trailing "@".
            Assert.Equal(tid, FormSelect.mainkey);
            Assert.Equal("1@" + tid + "@" + seeid + "@" + u + "丙@", FormSelect.isfromtab);
        }

        [Fact]
        public void FormPic_StoresAndShowsTheHead()
        {
            // FormPic works on the customer in cf_seeid, so that is set before the form is built.
            CFService.cf_seeid = AddCustomer(u + "丁", u + "4", "");
            string file = Path.Combine(Path.GetTempPath(), u + ".png");
            using (Bitmap bmp = new Bitmap(8, 8)) bmp.Save(file);
            try
            {
                FormPic form = new FormPic();
                Field<TextBox>(form, "txtPic").Text = file;
                Call(form, "BtnOkClick", null, null);
                // Only the file name is kept in Headpic, not the temporary folder path.
                Assert.Equal(u + ".png", Value("Headpic", CFService.cf_seeid));
                form.Dispose();
                // A fresh form must load the stored picture back; the 8-pixel width shows that it
                // is the saved image.
                using (FormPic again = new FormPic())
                {
                    Assert.Equal(8, Field<PictureBox>(again, "pbHead").Image.Width);
                }
            }
            finally
            {
                File.Delete(file);
                // Both folders are named after the Seeid, one under the scan photo path and one
                // under the FtpServer setting. The relative URI "Image/..." replaces the last path
                // segment of that setting unless it ends in a slash.
                Directory.Delete(Path.Combine(SysDir.ScanPhotoPath, CFService.cf_seeid), true);
                Directory.Delete(new Uri(new Uri(System.Configuration.ConfigurationManager.AppSettings["FtpServer"]), "Image/" + CFService.cf_seeid).LocalPath, true);
            }
        }

        [Fact]
        public void FormEditNew_ReturnsTheTickedRules()
        {
            TextBox box = new TextBox { Text = "旧值" };
            // The form takes its starting value from ObjTextBox and writes the chosen rule back
            // into it.
            FormEditNew form = new FormEditNew { ObjTextBox = box };
            form.Show();
            Assert.Equal("旧值", Field<TextBox>(form, "txtValue").Text);
            // The first module name by ModuleID is what ticking item 0 of the rule list is
            // expected to pick.
            string first = DbHelperMySQL.GetValue("select ModuleName from JW_SysModuleType order by ModuleID limit 1");
            Timer timer = Answer(f =>
            {
                FormUserRightRuleModo rules = f as FormUserRightRuleModo;
                // Acting only once the dialog is visible keeps the timer from ticking items before
                // it has loaded its list.
                if (rules != null && rules.Visible)
                {
                    Field<CheckedListBox>(rules, "clbRule").SetItemChecked(0, true);
                    Field<Button>(rules, "btnOk").PerformClick();
                }
            });
            try { Call(form, "LblactModoClick", null, null); }
            finally { timer.Stop(); form.Close(); }
            Assert.Equal(first, box.Text);
            // listCFInitial must hold exactly one entry, carrying the same value that went into
            // the text box.
            Assert.Single(form.listCFInitial);
            Assert.Equal(first, form.listCFInitial[0].Fieldvalue);
        }

        [Fact]
        public void FormSee_QueriesTheChosenVisits()
        {
            // As admin, the visit lists are not limited to the signed-in user.
            FormMain.isAdmin = true;
            SeeService see = new SeeService();
            Assert.True(see.AddSeeCustomer(new SeeEntity { Seeid = u, Seetype = "电话", Thing = u + "今天" }));
            // One visit dated now and one a year back let the tree nodes be told apart by which of
            // them they show.
            Assert.True(see.AddSeeCustomer(new SeeEntity { Seeid = u, Seetype = "电话", Thing = u + "去年", Seedate = DateTime.Now.AddYears(-1).ToString("yyyy-MM-dd HH:mm:ss") }));
            FormSee form = new FormSee();
            form.Show();
            try
            {
                TreeView tv = Field<TreeView>(form, "tv");
                // Setting SelectedNode raises the tree's selection event; the test expects node 1
                // to reload the grid with only the recent visit.
                tv.SelectedNode = tv.Nodes[1];
                DataTable shown = (DataTable)Field<DataGridView>(form, "dgvSee").DataSource;
                Assert.Single(shown.Select("Seeid = '" + u + "'"));
                Assert.Equal(u + "今天", shown.Select("Seeid = '" + u + "'")[0]["Thing"]);
                // Node 0 is expected to show both visits, old and new.
                tv.SelectedNode = tv.Nodes[0];
                Assert.Equal(2, ((DataTable)Field<DataGridView>(form, "dgvSee").DataSource).Select("Seeid = '" + u + "'").Length);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FormSeeCustomer_CountsAllotsAndRefusesAnEmptyStaff()
        {
            // A manager with UserRole 3 and a staff member with UserRole 4, both with UserScope 2.
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserRole, UserScope) values (@m, 3, 2), (@s, 4, 2)", new MySqlParameter("@m", u + "m"), new MySqlParameter("@s", u + "s"));
            string manager = DbHelperMySQL.GetValue("select Tid from t_user where UserName=@m", new MySqlParameter("@m", u + "m"));
            string staff = DbHelperMySQL.GetValue("select Tid from t_user where UserName=@s", new MySqlParameter("@s", u + "s"));
            // The form works for the user whose Tid is in FormMain.UserTid, here the manager.
            FormMain.UserTid = manager;
            FormSeeCustomer form = new FormSeeCustomer { flag = "客户关注" };
            form.Show();
            // the count holds the manager's two customers of this week, not the staff member's
            string count = "2户";
            // Three customers recorded now, with their next collection due tomorrow: two of the
            // manager's and one of the staff member's.
            foreach (string owner in new[] { manager, manager, staff })
            {
                DbHelperMySQL.ExecuteSql("insert into t_customer (Username, Seeid, recordtime, nextcollectiontime, state, customerlevel, isallot, usertid) values (@u, @u, now(), now() + interval 1 day, '有效', 1, 0, @t)",
                    new MySqlParameter("@u", u), new MySqlParameter("@t", owner));
            }
            // The rows were inserted after Show, so Load is run again to count them.
            Call(form, "FormSeeCustomerLoad", null, EventArgs.Empty);
            string shown = null;
            Timer timer = Answer(f => { if (f.GetType().Name.Contains("MessageBox")) { shown = f.Text; f.Close(); } });
            try
            {
                // The group box caption carries the count, so "2户" confirms that the staff
                // member's customer is left out.
                Assert.Equal("客户档案搜索结果为" + count, Field<GroupBox>(form, "groupBoxResult").Text);
                // a begin date the user picks reloads the form and stays
                DateTimePicker begin = Field<DateTimePicker>(form, "dtpBeginDate");
                // A date a week before the default; the test expects the reload that the change
                // triggers to keep it.
                DateTime picked = begin.Value.Date.AddDays(-7);
                begin.Value = picked;
                Assert.Equal(picked, begin.Value.Date);
                ComboBox cboUser = Field<ComboBox>(form, "cboUser");
                Assert.Contains(u + "s", cboUser.Items.Cast<object>().Select(o => o.ToString()));
                // An empty staff name must bring up a warning and allot nothing.
                cboUser.Text = "";
                Call(form, "BtnAllotClick", null, null);
                Assert.NotNull(shown);
                Assert.Equal("0", DbHelperMySQL.GetValue("select count(*) from t_customer where Username=@u and isallot=1", new MySqlParameter("@u", u)));
                // an empty count is refused on 提交
                TextBox txtCount = Field<TextBox>(form, "txtCount");
                txtCount.Text = "";
                shown = null;
                // An empty count must bring up a warning and write no notice.
                Call(form, "BtnSubmitClick", null, EventArgs.Empty);
                Assert.NotNull(shown);
                Assert.Equal("0", DbHelperMySQL.GetValue("select count(*) from t_notice where Username=@u", new MySqlParameter("@u", u)));

                txtCount.Text = "2";
                cboUser.Text = u + "s";
                // Allotting 2 to the staff member should mark both of the manager's customers as
                // allotted with the staff Tid; the staff member's own row starts with isallot 0,
                // so the expected count of 2 leaves it out.
                Call(form, "BtnAllotClick", null, null);
            }
            finally { timer.Stop(); form.Close(); }
            Assert.Equal("2", DbHelperMySQL.GetValue("select count(*) from t_customer where Username=@u and isallot=1 and usertid=@t", new MySqlParameter("@u", u), new MySqlParameter("@t", staff)));
            // The staff member must get exactly one notice naming the same "2户" count.
            Assert.Equal("1", DbHelperMySQL.GetValue("select count(*) from t_notice where Username=@s and Noticecontent like @c", new MySqlParameter("@s", u + "s"), new MySqlParameter("@c", "%" + count + "%")));
        }
    }
}
