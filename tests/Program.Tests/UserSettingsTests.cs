/*
 * Runs user, rights, database-settings, XML, file-wipe, grid and settings-form code against a live
 * MySQL database, marking each row it adds with the per-run Tag so the test's cleanup can find
 * them. Form tests build a form directly, call its private handlers through Call and read its
 * private controls through Field. Most tests undo their inserts in finally blocks. Several tests
 * set static state: the stored database port, Authorizate role and platform, FormMain.UserTid and
 * the login name. The database-settings test leaves port 3999 stored until its finally block
 * writes 3306 back.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using Xunit;

namespace Com.TELMEBEX.Tests
{
    /// <summary>Users, rights and settings.</summary>
    public class UserSettingsTests
    {
        /// <summary>
        /// "t8" plus the first six hex digits of a new Guid, for example "t83f9a1c". It is static,
        /// so every test in the class shares the same value, and it serves as user-name prefix,
        /// UserGroup, role id, platform id, department and label name.
        /// </summary>
        private static readonly string Tag = "t8" + Guid.NewGuid().ToString("N").Substring(0, 6);

        /// <summary>
        /// Finds an instance method by name, public or not, and invokes it. Handlers get (null,
        /// EventArgs.Empty) as sender and args, and a method that is not found makes GetMethod
        /// return null, so the call throws NullReferenceException.
        /// </summary>
        private static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Reads a non-public instance field declared on the target's own runtime type, such as a
        /// designer control, and casts it to T, which throws if the field has another type.
        /// </summary>
        private static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Saves a user in group Tag with password "old" and returns the Tid that SaveUserManage
        /// has set on the entity, which later queries and removals use as the key.
        /// </summary>
        private static string AddUser(string name, string role)
        {
            UserEntity user = new UserEntity { UserName = name, Nick = "n", UserRole = role, UserGroup = Tag, UserPass = "old" };
            Assert.True(new UserManageService().SaveUserManage(user));
            return user.Tid;
        }

        private static void Sql(string sql)
        {
            DbHelperMySQL.ExecuteSql(sql, new MySqlParameter("@tag", Tag));
        }

        [Fact]
        public void UserAddedFoundResetRemoved()
        {
            UserManageService service = new UserManageService();
            string tid = AddUser(Tag + "u", "5");
            DataTable found = service.SearchUserManage("UserName='" + Tag + "u'");
            Assert.Equal(tid, found.Rows[0]["Tid"].ToString());
            Assert.True(service.ResetUserPass(tid));
            // A reset stores an empty password, not null or a default.
            Assert.Equal("", DbHelperMySQL.GetValue("select UserPass from t_user where Tid=" + tid));
            Assert.True(service.RemoveUser(tid));
            // After removal, a search by the same Tid finds no row.
            Assert.Equal(0, service.SearchUserManage("Tid=" + tid).Rows.Count);
        }

        [Fact]
        public void RightAddedAndReadByUser()
        {
            string tid = AddUser(Tag + "r", "98");
            try
            {
                // Grants module 0401 to role 98 with flag 1, so the user added above with role 98
                // gets exactly this one right.
                Assert.True(new RightService().AddUserRight(new RightEntity { RoleId = "98", ModuleId = "0401", RoleOperatorFlag = 1 }));
                DataTable rights = new RightService().GetUserRight(Tag + "r");
                // The single right row is named 用户 ("user").
                Assert.Equal("用户", rights.Rows.Cast<DataRow>().Single()["ModuleName"]);
                Assert.Single(new RightService().GetUser("UserGroup='" + Tag + "'").Rows);
            }
            finally
            {
                // Deletes every right of role 98, including rows that this test did not add.
                Sql("delete from JW_RoleButtonList where RoleId='98'");
                new UserManageService().RemoveUser(tid);
            }
        }

        [Fact]
        public void DbSettingsWrittenReadAndWrongPortFails()
        {
            DBSetupService service = new DBSetupService();
            // Set_DBSetup returns 1 after writing the settings, and port 3306 is the server that
            // the other database tests need.
            Assert.Equal(1, service.Set_DBSetup("MySql", "127.0.0.1", "3306", "root", "", "dbo"));
            Assert.True(service.TestDBConnection());
            // Port 3999 is assumed to have no server listening.
            Assert.Equal(1, service.Set_DBSetup("MySql", "127.0.0.1", "3999", "root", "", "dbo"));
            try
            {
                Assert.Equal("3999", new DBSetupService().Search_DBSetup().Rows[0]["dbPort"]);
                // The connection test reads the stored port, so it now fails.
                Assert.False(service.TestDBConnection());
                // DbHelperMySQL also uses the stored settings, so ordinary queries throw until the
                // finally block restores them.
                Assert.ThrowsAny<Exception>(() => DbHelperMySQL.GetValue("select 1"));
                Assert.NotEqual("", DBSetupService.ErrorMessage);
            }
            finally
            {
                // Restores port 3306 even when an assert fails, because every later database test
                // depends on it.
                service.Set_DBSetup("MySql", "127.0.0.1", "3306", "root", "", "dbo");
            }
        }

        [Fact]
        public void DBFormShowsUnreachableServerAndKeepsSettings()
        {
            // Clears the static message so that a message left by an earlier test cannot pass the
            // label check.
            DBSetupService.ErrorMessage = "";
            Forms.DBForm form = new Forms.DBForm();
            Call(form, "DBFormLoad", null, EventArgs.Empty);
            // Load fills the controls from the stored settings. Controls[...] finds them by
            // control name.
            Assert.Equal("3306", form.Controls["dbPort"].Text);
            form.Controls["dbPort"].Text = "3999";
            Call(form, "btnTest_Click", null, EventArgs.Empty);
            // The test button connects with the typed port 3999 and shows a message starting with
            // 无法连接数据库 ("cannot connect to database").
            Assert.StartsWith("无法连接数据库", Field<Label>(form, "lblMessage").Text);
            // Testing a connection does not save the typed port.
            Assert.Equal("3306", new DBSetupService().Search_DBSetup().Rows[0]["dbPort"]);
        }

        [Fact]
        public void XmlRuleValueAttributeAndMissingNode()
        {
            string file = Path.Combine(Path.GetTempPath(), Tag + ".xml");
            File.WriteAllText(file, "<config><db type=\"mysql\">dbo</db><page name=\"a\">A</page><page name=\"b\">B</page></config>");
            XmlRule rule = new XmlRule(file);
            Assert.Equal("dbo", rule.getXmlNodeValue("db"));
            Assert.Equal("mysql", rule.getXmlNodePropertiesValue("db", "type"));
            // The three-argument overload picks the page node whose name attribute equals "b".
            Assert.Equal("B", rule.getXmlNodePropertiesValue("page", "name", "b"));
            // A missing node or attribute yields an empty string instead of an exception.
            Assert.Equal("", rule.getXmlNodeValue("db/none"));
            Assert.Equal("", rule.getXmlNodePropertiesValue("none", "type"));
            File.Delete(file);
        }

        [Fact]
        public void WipeFileClearsFolderTreeButKeepsExcepted()
        {
            string root = Path.Combine(Path.GetTempPath(), Tag);
            Directory.CreateDirectory(Path.Combine(root, "a", "b"));
            File.WriteAllText(Path.Combine(root, "keep.txt"), "");
            File.WriteAllText(Path.Combine(root, "x.txt"), "");
            File.WriteAllText(Path.Combine(root, "a", "b", "y.txt"), "");
            File.SetAttributes(Path.Combine(root, "a", "b", "y.txt"), FileAttributes.ReadOnly);
            WipeFile.RemoveAllFiles(root, "keep.txt");
            // Only keep.txt remains anywhere in the tree, so the read-only y.txt in a nested
            // folder is removed as well.
            Assert.Equal(new[] { "keep.txt" }, Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray());
            // Folders may remain after the wipe, so the test deletes the whole tree itself.
            Directory.Delete(root, true);
        }

        [Fact]
        public void RowNumbersDrawnAndRowMoved()
        {
            // Without the new-row placeholder the grid has exactly two rows.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add("c", "c");
            grid.Rows.Add("x");
            grid.Rows.Add("y");
            WinControl.SetDataGridViewPostPaint(grid, null);
            // Header numbers count from 1, so row index 1 shows "2".
            Assert.Equal("2", grid.Rows[1].HeaderCell.Value);
            grid.CurrentCell = grid.Rows[1].Cells[0];
            // "up" swaps the current row with the row above, so y moves to index 0.
            WinControl.DataGridView_ColumnMoveClick(grid, "up");
            Assert.Equal("y", grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void FormUserTreeFromRowsAndUntickSaved()
        {
            // Columns by position: module id, parent id, name, and platform (ModuleFromPlat, used
            // in cleanup). Parent '0' makes T8A a root, and T8B is its child.
            Sql("insert into JW_SysModuleType values ('T8A','0','t8 parent',@tag), ('T8B','T8A','t8 child',@tag)");
            Sql("insert into JW_RoleButtonList (RoleId, MoudleId, RoleOperatorFlag) values (@tag,'T8A',1), (@tag,'T8B',1)");
            // buildMyTree takes the role and platform from these statics, so only the Tag rows
            // appear.
            Authorizate.SysVisitorInfo.Role = Tag;
            Authorizate.Common.NewPlatId = Tag;
            try
            {
                Forms.Params.FormUser form = new Forms.Params.FormUser();
                Call(form, "buildMyTree");
                TreeView tree = Field<TreeView>(form, "myModuleTree");
                // Tree nodes are keyed by module id and nested by parent id.
                Assert.Equal("t8 child", tree.Nodes["T8A"].Nodes["T8B"].Text);
                tree.Nodes["T8A"].Nodes["T8B"].Checked = false;
                // Saving writes flag 0 for the unticked module and rebuilds the tree without it.
                Call(form, "BtnSaveMynotModuleClick", null, EventArgs.Empty);
                Assert.Equal("0", DbHelperMySQL.GetValue("select RoleOperatorFlag from JW_RoleButtonList where RoleId=@tag and MoudleId='T8B'", new MySqlParameter("@tag", Tag)));
                Assert.Empty(tree.Nodes.Find("T8B", true));
            }
            finally
            {
                Sql("delete from JW_RoleButtonList where RoleId=@tag");
                Sql("delete from JW_SysModuleType where ModuleFromPlat=@tag");
                // Only the platform is reset to "1", and the role keeps the Tag value.
                Authorizate.Common.NewPlatId = "1";
            }
        }

        [Fact]
        public void FormGroupTreeAndSave()
        {
            Forms.Params.FormGroup form = new Forms.Params.FormGroup();
            try
            {
                Call(form, "FormGroupLoad", null, EventArgs.Empty);
                TreeView tree = Field<TreeView>(form, "tvgDepart");
                // Selects the department node keyed "2" as the parent of the new department.
                tree.SelectedNode = tree.Nodes.Find("2", true)[0];
                Field<TextBox>(form, "tbKeyWord").Text = Tag;
                Call(form, "BtnSaveDepartClick", null, EventArgs.Empty);
                // After saving, the new department is selected, and it sits under node "2" with
                // the typed name.
                Assert.Equal("2", tree.SelectedNode.Parent.Name);
                Assert.Equal(Tag, tree.SelectedNode.Text);
            }
            finally
            {
                Sql("delete from t_depart where DepartName=@tag");
            }
        }

        [Fact]
        public void FormMyAccChangesPassword()
        {
            string tid = AddUser(Tag + "m", "0");
            // The form edits the user whose Tid is in this static.
            FormMain.UserTid = tid;
            try
            {
                Forms.Params.FormMyAcc form = new Forms.Params.FormMyAcc();
                Field<TextBox>(form, "txtPass").Text = "new8";
                Call(form, "BtnModiPassClick", null, EventArgs.Empty);
                Assert.Equal("new8", DbHelperMySQL.GetValue("select UserPass from t_user where Tid=" + tid));
            }
            finally
            {
                new UserManageService().RemoveUser(tid);
            }
        }

        [Fact]
        public void FormMyAccSubmitsTypedProfileAndResetReloadsIt()
        {
            string tid = AddUser(Tag + "a", "0");
            // Logs in as the new user, which is the account that the profile form reads and
            // writes.
            Assert.True(SignIn.Login(Tag + "a"));
            try
            {
                Forms.Params.FormMyAcc form = new Forms.Params.FormMyAcc();
                Field<TextBox>(form, "txtNick").Text = "nick8";
                Field<TextBox>(form, "txtEmail").Text = "a8@x.cn";
                Call(form, "BtnSubmitUserClick", null, EventArgs.Empty);
                Assert.Equal("nick8 a8@x.cn", DbHelperMySQL.GetValue("select concat(Nick, ' ', Email) from t_user where Tid=" + tid));
                Field<TextBox>(form, "txtNick").Text = "";
                // Reset reloads the saved profile from the database, which overwrites the cleared
                // nick.
                Call(form, "BtnResetClick", null, EventArgs.Empty);
                Assert.Equal("nick8", Field<TextBox>(form, "txtNick").Text);
            }
            finally
            {
                new UserManageService().RemoveUser(tid);
            }
        }

        [Fact]
        public void FormPassChangesPassword()
        {
            AddUser(Tag + "p", "0");
            // The form changes the password of the user named in LoginInfo.CN.
            ZZ_AppDefine.Object.LoginInfo.CN = Tag + "p";
            Forms.SysParam.FormPass form = new Forms.SysParam.FormPass();
            Field<TextBox>(form, "txtPassword").Text = "p8";
            // The callback closes any form whose type name contains MessageBox, so a dialog from
            // the handler cannot block the test.
            Timer timer = SalesTests.Answer(f => { if (f.GetType().Name.Contains("MessageBox")) f.Close(); });
            try
            {
                Call(form, "BtSureClick", null, EventArgs.Empty);
                Assert.Equal("p8", DbHelperMySQL.GetValue("select UserPass from t_user where UserName=concat(@tag, 'p')", new MySqlParameter("@tag", Tag)));
            }
            finally { timer.Stop(); Sql("delete from t_user where UserName=concat(@tag, 'p')"); }
        }

        [Fact]
        public void FormAllProSearchCountsGroupRows()
        {
            // A department named Tag under parent 1, one user in that group, and one sale of 12 on
            // the searched day.
            Sql("insert into t_depart (DepartName, ParentID) values (@tag, 1)");
            AddUser(Tag + "w", "0");
            Sql("insert into t_salerecord (Username, Receivable, Saledate) values (concat(@tag, 'w'), 12, '2026-01-02')");
            try
            {
                Forms.MySpace.FormAllPro form = new Forms.MySpace.FormAllPro();
                Field<ComboBox>(form, "cmbGroup").SelectedItem = Tag;
                Field<TextBox>(form, "txtTime").Text = "2026-01-02";
                Call(form, "BtnSearchClick", null, EventArgs.Empty);
                Assert.Contains("人数: 1", Field<Label>(form, "lblGroupInfo").Text);
                // One sale totalling 12, shown with four decimals.
                Assert.Equal("销售: 1 笔, 12.0000", Field<Label>(form, "lblOtherInfo").Text);
                // the sums show on labels, which draw their text
                Assert.Equal("0/0", Field<Label>(form, "lblGroupSum").Text);
                // Without plans, the plan sums show 0/0.
                Assert.Equal("0/0", Field<Label>(form, "lblPersonPlanSum").Text);
            }
            finally
            {
                Sql("delete from t_salerecord where Username=concat(@tag, 'w')");
                Sql("delete from t_user where UserGroup=@tag");
                Sql("delete from t_depart where DepartName=@tag");
            }
        }

        [Fact]
        public void FormPrintTempleteSavesTemplate()
        {
            Sql("insert into t_label (LabelName, Content) values (@tag, 'a')");
            try
            {
                Forms.Params.FormPrintTemplete form = new Forms.Params.FormPrintTemplete();
                ListBox list = Field<ListBox>(form, "lstLabel");
                // The list holds LabelEntity items, and the one named Tag is selected to load its
                // content.
                list.SelectedItem = list.Items.Cast<ZCommons.QCommon.Print.LabelEntity>().Single(l => l.LabelName == Tag);
                Field<TextBox>(form, "txtCont1").Text = "品名:" + Tag;
                // KeyUp saves the edited content at once, so no save button is pressed.
                Call(form, "TxtCont1KeyUp", null, new KeyEventArgs(Keys.A));
                Assert.Equal("品名:" + Tag, DbHelperMySQL.GetValue("select Content from t_label where LabelName=@tag", new MySqlParameter("@tag", Tag)));
            }
            finally
            {
                // The prefix match also removes any label whose name starts with Tag.
                Sql("delete from t_label where LabelName like concat(@tag, '%')");
            }
        }
    }
}
