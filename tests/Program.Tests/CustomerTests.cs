/*
 * Integration tests of the customer, custom column, user-defined table, attachment, parameter,
 * visit, report and chart services, run against the live database. Each instance signs in under a
 * unique name u from the clock and clears CFService's static filter and sort. Rows are written
 * under u or a key starting with it, and Dispose deletes every such row from ten tables and puts
 * back the static page size and page flag that some tests change. Fields builds the column lists
 * that the save calls take, and Mine is the condition that limits lists and counts to this test's
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.Graph;
using Com.TELMEBEX.AppCode.NewSys;
using Com.TELMEBEX.AppCode.SeeCustomer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.DBUtility;
using GemBox.ExcelLite;
using MySql.Data.MySqlClient;
using Xunit;
using ZedGraph;
using ZHKCommons;

namespace Com.TELMEBEX.Tests
{
    /// <summary>Customers and custom fields: rows carry a user name / key of their own and are removed after.</summary>
    public class CustomerTests : IDisposable
    {
        /// <summary>
        /// Keys derived from u (u + "li", u + "x1", u + "a") also start with it, so the LIKE
        /// cleanup reaches them.
        /// </summary>
        private readonly string u = "ct" + DateTime.Now.Ticks;
        private readonly CFService cf = new CFService();
        /// <summary>
        /// Captured before any test lowers the static page size to 2; Dispose restores it.
        /// </summary>
        private readonly int pageSize = WinControl.pageSize;

        public CustomerTests()
        {
            GlobalInfo.Instance.UserName = u;
            CFService.condition = "";
            CFService.sortCond = "";
        }

        public void Dispose()
        {
            WinControl.pageSize = pageSize;
            // The paging test sets this static to 5 and the service moves it; resetting it keeps
            // the next listing on the first page.
            CFService.pageflag = 0;
            foreach (string sql in new[] { "delete from t_custtrack where Username like @u", "delete from t_customer where Username like @u", "delete from t_customer_tmp where Username like @u",
                "delete from t_see where Seeid like @u", "delete from t_additional where Seeid like @u", "delete from t_new where Vtable like @u",
                "delete from t_column where Dtable like @u", "delete from t_newtable where Dtable like @u", "delete from t_sysparam where PARAMGROUP like @u",
                "delete from t_user where UserName like @u" })
            {
                DbHelperMySQL.ExecuteSql(sql, new MySqlParameter("@u", u + "%"));
            }
        }

        private static List<ColumnEntity> Fields(params string[] pairs)
        {
            List<ColumnEntity> list = new List<ColumnEntity>();
            // Reads the arguments two at a time, so Fields("Cf01", "张三", "Cf02", "x") gives Cf01 =
            // 张三 and Cf02 = x; an odd count throws on the last, unpaired name.
            for (int i = 0; i < pairs.Length; i += 2) list.Add(new ColumnEntity { Mapfield = pairs[i], Fieldvalue = pairs[i + 1] });
            return list;
        }

        /// <summary>
        /// A SQL condition with u quoted inline, used as the where clause of the lists and counts.
        /// </summary>
        private string Mine { get { return "Username = '" + u + "'"; } }

        [Fact]
        public void CustomerIsAddedListedEditedTrackedAndDeleted()
        {
            // "other" is the extra text kept with the customer, read back by GetOtherthing.
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", "张三", "Cf02", u + "1"), "other", "add"));
            DataTable list = cf.GetCFList("", Mine);
            Assert.Single(list.Rows);
            string seeid = list.Rows[0]["Seeid"].ToString();
            Assert.Equal("张三", list.Rows[0]["Cf01"]);
            Assert.Equal("other", cf.GetOtherthing(seeid));

            // An edit works on the customer in the static cf_seeid, so that must be set first.
            CFService.cf_seeid = seeid;
            Assert.True(cf.ExecuteCFEntity(Fields("Cf03", "高个"), "", "edit"));
            Assert.Equal("高个", cf.GetCustField("Cf03", "Seeid = '" + seeid + "'"));
            // Editing only Cf03 must leave the name Cf01 as it was.
            Assert.Equal("张三", cf.GetCFs(Mine).Rows[0]["Cf01"]);

            Assert.True(cf.AddCustTrack(seeid, "跟进", u, "nick"));
            Assert.Equal("跟进", cf.GetCustTrackList(seeid).Rows[0]["Sta"]);

            // The Seeids are passed already quoted, as they would appear in a SQL list.
            Assert.True(cf.deleteCustomerList("'" + seeid + "'"));
            Assert.Equal("0", cf.GetCounts(Mine));
        }

        [Fact]
        public void RequiredFieldIsChecked()
        {
            // Cf01 is missing, so the add must fail with a "不能为空" message and store nothing.
            Assert.False(cf.ExecuteCFEntity(Fields("Cf02", u + "2"), "", "add"));
            Assert.Contains("不能为空", CFService.message);
            Assert.Equal("0", cf.GetCounts(Mine));
        }

        [Fact]
        public void RepeatIsRefusedOnAddButNotOnEditingTheSameRow()
        {
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", "甲", "Cf02", u + "3"), "", "add"));
            // The same Cf02 with a different name is still refused, so Cf02 is the field checked
            // for repeats here.
            Assert.False(cf.ExecuteCFEntity(Fields("Cf01", "乙", "Cf02", u + "3"), "", "add"));
            Assert.Contains("已存在", CFService.message);
            Assert.True(cf.IsRepCustomer(new NewEntity { Cf02 = u + "3" }, "add"));

            CFService.cf_seeid = cf.GetCFList("Seeid", Mine).Rows[0]["Seeid"].ToString();
            // Saving the same row with its own Cf02 is not a repeat; the count stays 1.
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", "甲2", "Cf02", u + "3"), "", "edit"));
            Assert.Equal("1", cf.GetCounts(Mine));
        }

        /// <summary>Signs in as a new user of that name.</summary>
        private void SignInAs(string name)
        {
            // The new user's group is given the same name as the user.
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, UserGroup) values (@n, @n)", new MySqlParameter("@n", name));
            Assert.True(SignIn.Login(name));
        }

        [Fact]
        public void EditingAnotherUsersCustomerKeepsItsOwner()
        {
            SignInAs(u + "li");
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", "李的客户", "Cf02", u + "e"), "", "add"));
            CFService.cf_seeid = cf.GetCFList("Seeid", "Username = '" + u + "li'").Rows[0]["Seeid"].ToString();
            SignInAs(u + "ad");
            // A second user edits the first user's customer; Username and Usergroup must stay the
            // first user's while Cf03 changes.
            Assert.True(cf.ExecuteCFEntity(Fields("Cf03", "改过"), "", "edit"));
            Assert.Equal(u + "li/" + u + "li/改过", cf.GetCustField("concat(Username, '/', Usergroup, '/', Cf03)", "Seeid = '" + CFService.cf_seeid + "'"));
        }

        [Fact]
        public void VisitsOfAnOrConditionStayTheSignedInUsers()
        {
            SignInAs(u + "v");
            SeeService ss = new SeeService();
            Assert.True(ss.AddSeeCustomer(new SeeEntity { Seeid = u + "a", Username = u + "v", Thing = "mine" }));
            // This visit belongs to admin, so it must stay out even though the condition names it.
            Assert.True(ss.AddSeeCustomer(new SeeEntity { Seeid = u + "b", Username = "admin", Thing = "other" }));
            DataTable list = ss.GetSeeExploreList("Seeid = '" + u + "b' or Seeid = '" + u + "a'");
            // Only the signed-in user's visit comes back; the test expects the user filter to
            // apply to the whole or-condition, not just its last term.
            Assert.Equal("mine", ((DataRow)Assert.Single(list.Rows))["Thing"]);
        }

        [Fact]
        public void BindCustomerSelectsTheGivenCustomer()
        {
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", u + "甲", "Cf02", u + "b1"), "", "add"));
            Assert.True(cf.ExecuteCFEntity(Fields("Cf01", u + "乙", "Cf02", u + "b2"), "", "add"));
            string seeid = cf.GetCustField("Seeid", "Cf02 = '" + u + "b2'");
            ComboBox cmb = new ComboBox();
            Form host = new Form { Controls = { cmb } };
            // Showing the host gives the combo a binding context, which its bound list needs
            // before SelectedValue can be read.
            host.Show();
            // Cf01 is the shown text and Seeid the value; the given Seeid picks the second
            // customer.
            cf.BindCustomer(cmb, "Cf01", seeid);
            Assert.Equal(seeid, cmb.SelectedValue);
            Assert.Equal(u + "乙", cmb.Text);
            host.Close();
        }

        [Fact]
        public void PagingPastTheLastPageShowsTheLastPage()
        {
            for (int i = 0; i < 3; i++) Assert.True(cf.ExecuteCFEntity(Fields("Cf01", "p" + i, "Cf02", u + "p" + i), "", "add"));
            WinControl.pageSize = 2;
            // Three rows at two a page make two pages; asking for page 5 is expected to fall back
            // to page 2, which holds the one row left over.
            CFService.pageflag = 5;
            DataTable page = cf.GetCFList("", Mine, "page");
            Assert.Equal(2, CFService.pageflag);
            Assert.Single(page.Rows);
            Assert.Equal(3, cf.GetRecordCount("t_customer", Mine));
        }

        [Fact]
        public void XlsIsExportedThenImportedThroughTheTempTable()
        {
            string file = Path.Combine(Path.GetTempPath(), u + ".xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("Cf01"); dt.Columns.Add("Cf02");
            dt.Rows.Add("王五", u + "x1"); dt.Rows.Add("赵六", u + "x2"); dt.Rows.Add("孙七", u + "x1");
            // The three rows are written to an xls file, which CustomerImporter then reads into a
            // grid on the panel.
            cf.ImportToExcel(dt, file);

            Panel panel = new Panel();
            cf.CustomerImporter(panel, file);
            Assert.IsType<DataGridView>(panel.Controls[0]);
            // the third row repeats the no-repeat 手机 of the first
            Assert.False(cf.InportData());
            Assert.True(cf.AddCustTrack_Import("nick"));
            Assert.Equal(2, cf.ImportData());
            Assert.True(cf.deleteCFtmp());
            Assert.Equal("赵六", cf.GetCustField("Cf01", "Cf02 = '" + u + "x2'"));
            // Only 王五 has mobile x1, so the repeated 孙七 row was not added.
            Assert.Equal("王五", cf.GetCustField("group_concat(Cf01)", "Cf02 = '" + u + "x1'"));

            // A second pass over the same file finds every row already stored, so none is added.
            cf.CustomerImporter(panel, file);
            Assert.False(cf.InportData());
            Assert.Equal(0, cf.ImportData());
            cf.deleteCFtmp();

            // The captions replace the column names in the header row, so cell (0, 1) holds "电话"
            // and the first data row starts at row 1.
            cf.DataExport_ToExcel(dt, file, new List<string> { "名称", "电话" });
            ExcelFile excel = new ExcelFile();
            excel.LoadXls(file);
            Assert.Equal("电话", excel.Worksheets[0].GetCell(0, 1).Value);
            Assert.Equal(u + "x1", excel.Worksheets[0].GetCell(1, 1).Value);
            File.Delete(file);
        }

        [Fact]
        public void PanelGetsOneControlPerColumn()
        {
            DataTable init = new DataTable();
            init.Columns.Add("Cf01");
            init.Rows.Add("李四");
            GroupBox box = new GroupBox();
            // The count returned is expected to equal the number of configured columns, whatever
            // columns init holds.
            int count = cf.BindControl(box, init, null, null);
            Assert.Equal(new ColumnService().GetColumnList("").Rows.Count, count);
            Assert.Equal("李四", box.Controls["Cf01"].Text);
            // The label is named "lbl" plus the field and shows the caption configured for Cf01 in
            // the database.
            Assert.Equal("姓名", box.Controls["lblCf01"].Text);

            DataGridView dgv = new DataGridView();
            cf.ShowNewList(dgv);
            Assert.Equal("姓名", dgv.Columns["Cf01"].HeaderText);
        }

        [Fact]
        public void ColumnSettingsAreChangedAndRead()
        {
            ColumnService cs = new ColumnService();
            // With no Mapfield given, the next free field is taken: Cf01 for this new Dtable, then
            // Cf02.
            Assert.True(cs.AddColumn(new ColumnEntity { Dtable = u, Columnname = "名称" }));
            Assert.Equal("Cf01", ColumnService.mapfieldNew);
            Assert.True(cs.AddColumn(new ColumnEntity { Dtable = u, Columnname = "颜色", Columnvalue = "红,绿" }));
            Assert.Equal("Cf02", cs.GetMapfieldName("颜色", "", u));
            // Sets the width of Cf02 to 150, read back through the column record.
            Assert.True(cs.UpdateColumn(u, "Cf02", "150"));
            Assert.Equal("150", cs.GetColumnRecord("Cf02", u).Rows[0]["Columnwidth"].ToString());
            Assert.True(cs.UpdateColumn(new ColumnEntity { Dtable = u, Mapfield = "Cf01", Columnname = "品名" }));
            Assert.Equal("品名", cs.GetColumnName("Cf01", u));
            Assert.True(cs.DelColumn("Cf02", u));
            Assert.Single(cs.GetColumnList("", u).Rows);
        }

        [Fact]
        public void UserDefinedTableIsSavedReadAndDeleted()
        {
            // Cf01 of table u is configured as required and not to be repeated, which the three
            // adds below test.
            new ColumnService().AddColumn(new ColumnEntity { Dtable = u, Mapfield = "Cf01", Columnname = "型号", Isneed = "1", Isrepeat = "1" });
            NewService ns = new NewService();
            Assert.True(ns.SaveData_NewEntity(Fields("Cf01", "A1"), u, "r", "add"));
            Assert.False(ns.SaveData_NewEntity(Fields("Cf01", "A1"), u, "r", "add"));
            Assert.False(ns.SaveData_NewEntity(Fields("Cf01", ""), u, "r", "add"));
            // The edit with remark r2 is expected to rewrite the one row, so both the new value A2
            // and the remark are found.
            Assert.True(ns.SaveData_NewEntity(Fields("Cf01", "A2"), u, "r2", "edit"));
            Assert.Equal("r2", ns.GetInfo(u, "Remark", "Cf01 = 'A2'"));
            DataTable dtColumn;
            Assert.Contains("Cf01", ns.GetAllFields("", u, out dtColumn));
            Assert.Single(ns.GetList(u, "", "").Rows);
            Assert.True(ns.DeleteNewSystem("Cf01 = 'A2'", u));
            Assert.Empty(ns.GetList(u, "", "").Rows);
        }

        [Fact]
        public void AttachmentIsAddedListedAndRemoved()
        {
            string src = Path.Combine(Path.GetTempPath(), u + ".txt");
            File.WriteAllText(src, "hello");
            AdditionalService ads = new AdditionalService();
            ads.UpLoad_Addition(new AdditionalEntity { Seeid = u, Filename = "a.txt", Filepath = src });
            DataTable list = ads.GetAdditioinList("Seeid = '" + u + "'");
            Assert.Single(list.Rows);
            // The listed path is the stored copy, not src, so the content check shows that the
            // file was copied.
            string copy = list.Rows[0]["Filepath"].ToString();
            Assert.Equal("hello", File.ReadAllText(copy));
            Assert.True(ads.ReFiles(u, "a.txt"));
            ads.OpenFile(new AdditionalEntity { Filepath = copy });
            ads.RemoveFiles(u, "a.txt");
            Assert.Empty(ads.GetAdditioinList("Seeid = '" + u + "'").Rows);
            // RemoveFiles is expected to delete the copy as well as its row.
            Assert.False(File.Exists(copy));
            File.Delete(src);
        }

        [Fact]
        public void ParameterIsUpdated()
        {
            // The parameter is inserted directly under group u, so the cleanup finds it.
            DbHelperMySQL.ExecuteSql("insert into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values (@g, 'k', '1')", new MySqlParameter("@g", u));
            ParamService ps = new ParamService();
            Assert.True(ps.UpdateParamValue_ByGroup(u, "k", "2"));
            Assert.Equal("2", ps.SearchParam_ByGroup(u).Rows[0]["PARAMVALUE"]);
        }

        [Fact]
        public void VisitsAreAddedAndPaged()
        {
            // Visits are listed for the user whose Tid is in FormMain.UserTid, here admin.
            FormMain.UserTid = DbHelperMySQL.GetValue("select Tid from t_user where UserName = 'admin'");
            SeeService ss = new SeeService();
            for (int i = 0; i < 2; i++) Assert.True(ss.AddSeeCustomer(new SeeEntity { Seeid = u, Username = "admin", Thing = "t" + i, Seetype = "来访" }));
            Assert.True(new Review().addReview(new SeeEntity { Seeid = u, Username = "admin", Thing = "r" }));
            // The test expects GetSeeCusts to give one row for Seeid u, even though two visits and
            // a review were added under it.
            Assert.Single(new Review().GetSeeCusts("Seeid = '" + u + "'").Rows);
            WinControl.pageSize = 2;
            Assert.Equal(2, ss.GetSeeList("Seeid = '" + u + "'", 1).Rows.Count);
            // Page 9 is past the end; the test expects a single row back, as from a last page.
            DataTable last = ss.GetSeeCustomerList("Seeid = '" + u + "'", 9);
            Assert.Single(last.Rows);
            // Mainkey is the row key taken by the update and the info lookup.
            string key = last.Rows[0]["Mainkey"].ToString();
            Assert.True(ss.updateSeeCust(new SeeEntity { Thing = "new" }, key));
            Assert.Equal("new", ss.GetSeeCustInfo(key).Rows[0]["Thing"]);
            Assert.True(ss.DeleteSeeCust("Seeid = '" + u + "'"));
        }

        [Fact]
        public void ReportAndChartCountKnownRows()
        {
            for (int i = 0; i < 3; i++)
            {
                DbHelperMySQL.ExecuteSql("insert into t_customer (Seeid, Username, custtype) values (@s, @u, @t)",
                    new MySqlParameter("@s", u + i), new MySqlParameter("@u", u), new MySqlParameter("@t", i < 2 ? u + "A" : u + "B"));
            }
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            // The same day as both bounds limits the count to rows recorded today.
            DataTable report = new StaticCustomer().StaticInputList(Mine, today, today);
            Assert.Equal("3", report.Rows[0]["Counts"].ToString());

            GraphPane pane = new KHTypeGraph().ShowGraph(new ZedGraphControl(), "custtype");
            PieItem a = (PieItem)pane.CurveList[u + "A"];
            Assert.Equal(2, a.Value);
            // The two types must get different slice colours.
            Assert.NotEqual(a.Fill.Color, ((PieItem)pane.CurveList[u + "B"]).Fill.Color);
        }
    }
}
