/*
 * Checks sign-in and the main window's menu with a manager user that the constructor inserts into
 * t_user and Dispose deletes. It also covers the Base64 helpers, the WinControl builders and
 * paging text, and two small message forms. Each test runs on a fresh instance, so each gets its
 * own user row.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.DBUtility;
using Com.TELMEBEX.Forms.Message;
using Com.TELMEBEX.Forms.SysParam;
using MySql.Data.MySqlClient;
using Xunit;
using ZHKCommons;

namespace Com.TELMEBEX.Tests
{
    /// <summary>The start and the first commit's parts that were whole already.</summary>
    public class StartTests : IDisposable
    {
        /// <summary>
        /// The tick count keeps the name distinct between tests; xUnit calls Dispose after each
        /// test to remove the row.
        /// </summary>
        private readonly string u = "st" + DateTime.Now.Ticks;

        public StartTests()
        {
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserPass, UserRole, UserRoleText, UserRoleValue, UserGroup, Nick) values (@u, 'pw', 3, '经理', 'manager', '总部', @u)", new MySqlParameter("@u", u));
        }

        public void Dispose()
        {
            DbHelperMySQL.ExecuteSql("delete from t_user where UserName = @u", new MySqlParameter("@u", u));
        }

        [Fact]
        public void StartSignsInTheNamedUserAndEveryMenuItemOpensItsScreen()
        {
            Assert.True(SignIn.Login(u));
            Assert.Equal(u, GlobalInfo.Instance.UserName);
            // UserTid is expected to hold the signed-in user's Tid as read from t_user.
            Assert.Equal(DbHelperMySQL.GetValue("select Tid from t_user where UserName = @u", new MySqlParameter("@u", u)), FormMain.UserTid);
            Assert.Equal(Globals.ROLE_MANAGER, Globals.fshUserRole);
            using (FormMain main = new FormMain())
            {
                // With main as ParentForm, each menu item opens its screen as an MDI child of
                // main, as the asserts expect; it is reset to null afterwards so later tests start
                // without it.
                Forms.FormCommon.ParentForm = main;
                main.Show();
                Assert.Contains(u, main.Text);
                int items = 0;
                // Items are copied out first, so the clicks run over a fixed list even if opening
                // a child changes the menu collections.
                var all = new System.Collections.Generic.List<ToolStripItem>();
                foreach (ToolStripMenuItem top in main.MainMenuStrip.Items)
                {
                    foreach (ToolStripItem item in top.DropDownItems) all.Add(item);
                }
                foreach (ToolStripItem item in all)
                {
                    item.PerformClick();
                    items++;
                    // Each click must add exactly one visible MDI child without closing an earlier
                    // one; the item text names the failing screen.
                    Assert.Equal(items, main.MdiChildren.Length);
                    Assert.True(main.MdiChildren[items - 1].Visible, item.Text);
                }
                // The total is 29 drop-down items across all top-level menus.
                Assert.Equal(29, items);
                main.Close();
                Forms.FormCommon.ParentForm = null;
            }
        }

        [Fact]
        public void UnknownUserIsNotSignedIn()
        {
            // Adding x gives a name with no t_user row.
            Assert.False(SignIn.Login(u + "x"));
        }

        [Fact]
        public void Base64RoundTripsAndTreatsEmptyAsEmpty()
        {
            // Pins the encoding of a non-ASCII character, and decoding with UTF-8 restores it;
            // null encodes to "" and "" decodes to "".
            Assert.Equal("w6k=", Base64.EncodeBase64("é"));
            Assert.Equal("é", Base64.DecodeBase64(Encoding.UTF8, "w6k="));
            Assert.Equal("", Base64.EncodeBase64(null));
            Assert.Equal("", Base64.DecodeBase64(""));
        }

        [Fact]
        public void WinControlBuildersAndPageContent()
        {
            TextBox box = WinControl.SetControl_TextBox("txtName", "abc", 120, 10);
            Assert.Equal("txtName", box.Name);
            Assert.Equal("abc", box.Text);
            // The last argument sets MaxLength.
            Assert.Equal(10, box.MaxLength);
            DataGridView grid = new DataGridView();
            WinControl.AddTextBoxColumn("colName", grid, "名称", "Name", 80, true);
            Assert.Equal("名称", grid.Columns["colName"].HeaderText);
            // Items come from the comma-separated list, and "1" checks the item at index 1.
            CheckedListBox checks = WinControl.SetControl_CheckedListBox("clbKind", "茶,酒,米", "1", 80, 60, 0, 0);
            Assert.Equal(3, checks.Items.Count);
            Assert.True(checks.GetItemChecked(1));
            ComboBox picks = WinControl.SetControl_CheckBoxComboBox("cbxKind", "茶,酒", "酒", 100);
            Assert.Equal(2, picks.Items.Count);
            Assert.Equal("酒", picks.Text);
            using (Form form = new Form())
            {
                ComboBox kind = WinControl.SetControl_ComboBox("cmbKind", "茶,酒", "酒", 0, 0);
                form.Controls.Add(kind);
                // Text is asserted only after the form holding the combo box is shown.
                form.Show();
                Assert.Equal("酒", kind.Text);
            }
            int old = WinControl.pageSize;
            // pageSize is static, so it is set to 20 here and restored after; 45 rows / 20 = 2.25,
            // rounded up to 3 pages, which getPageContent returns both in pages and in its text.
            WinControl.pageSize = 20;
            double pages;
            Assert.Equal("Total3页", WinControl.getPageContent(45, out pages));
            Assert.Equal(3, pages);
            WinControl.pageSize = old;
        }

        [Fact]
        public void FormLYCancelClosesAndHelpEndFormMarksItsStatus()
        {
            FormLY ly = new FormLY();
            ly.Show();
            // The cancel handler sets DialogResult to Cancel and leaves the form disposed.
            typeof(FormLY).GetMethod("btnCancel_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ly, new object[] { null, EventArgs.Empty });
            Assert.Equal(DialogResult.Cancel, ly.DialogResult);
            Assert.True(ly.IsDisposed);
            // Cleared first, so "OK" can only come from the Activated handler.
            WindowStatus.FormHelpStatus = "";
            using (HelpEndForm help = new HelpEndForm())
            {
                typeof(HelpEndForm).GetMethod("HelpEndForm_Activated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(help, new object[] { null, EventArgs.Empty });
                Assert.Equal("OK", WindowStatus.FormHelpStatus);
            }
        }
    }
}
