/*
 * Tests sale records, payments, stock, product kinds and product picking against the live MySQL
 * database and real WinForms controls. The constructor makes a tick-stamped user name current.
 * AddSale inserts sales through SalerecordService and reads back each row's Tid, which payment and
 * member tests then use. Dispose disposes every open form, then deletes the user's rows and the
 * products and kinds whose names start with it. Call and Field reach non-public handlers and
 * controls by reflection, and Answer answers modal dialogs by polling open forms on a timer. These
 * three helpers are internal so NoticeTests can share them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.Troduct;
using Com.TELMEBEX.Forms.Salerecord;
using Com.TELMEBEX.Forms.Static;
using Com.TELMEBEX.DBUtility;
using GemBox.ExcelLite;
using MySql.Data.MySqlClient;
using Xunit;
using ZHKCommons;

namespace Com.TELMEBEX.Tests
{
    /// <summary>Sales and stock: every row made here belongs to a user name of its own and is removed after.</summary>
    public class SalesTests : IDisposable
    {
        /// <summary>
        /// Products and kinds are named with this value as a prefix, so Dispose finds them with
        /// LIKE user%.
        /// </summary>
        private readonly string user = "st" + DateTime.Now.Ticks;

        public SalesTests()
        {
            GlobalInfo.Instance.UserName = user;
        }

        public void Dispose()
        {
            // The list is copied first, because disposing a form removes it from
            // Application.OpenForms while the loop is still walking it.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Dispose();
            // t_member rows are keyed by customer Tid, so they go before t_customer, whose rows
            // the subquery needs.
            DbHelperMySQL.ExecuteSql("delete from t_member where Tid in (select Tid from t_customer where Username=@u)", new MySqlParameter("@u", user));
            foreach (string table in new[] { "t_salerecord", "t_money", "t_stock", "t_customer" })
            {
                DbHelperMySQL.ExecuteSql("delete from " + table + " where Username=@u", new MySqlParameter("@u", user));
            }
            DbHelperMySQL.ExecuteSql("delete from t_product where Productid like @p", new MySqlParameter("@p", user + "%"));
            DbHelperMySQL.ExecuteSql("delete from t_kind where Kindname like @p", new MySqlParameter("@p", user + "%"));
        }

        private string AddSale(string product, decimal receivable, decimal collections, string saledate, string memberid = "")
        {
            SalerecordEntity e = new SalerecordEntity();
            e.Username = user; e.Productname = product; e.Memberid = memberid; e.Saledate = saledate;
            // Arrears is derived here, not by the service. Receivable 100 with collections 40
            // gives arrears 60.
            e.Receivable = receivable.ToString(); e.Collections = collections.ToString(); e.Arrears = (receivable - collections).ToString();
            Assert.True(new SalerecordService().AddSalerecord(e));
            // AddSalerecord fills Mainkey, which is the only key the caller can use to find the
            // new Tid.
            return DbHelperMySQL.GetValue("select Tid from t_salerecord where Mainkey=@m", new MySqlParameter("@m", e.Mainkey));
        }

        internal static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        internal static T Field<T>(object target, string name)
        {
            // GetField returns null for a missing name. A wrong T makes the cast throw
            // InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        [Fact]
        public void Service_ListsPaysAndSums()
        {
            SalerecordService service = new SalerecordService();
            // Dated now, so it is the row listed first on page 1, ahead of the 2020 sale.
            string tid = AddSale("奶粉", 100m, 40m, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            AddSale("尿布", 50m, 50m, "2020-01-05");
            Assert.Equal(2, service.GetRecordCount("t_salerecord", "Username='" + user + "'"));
            DataTable page = service.getSalerecordList(1);
            Assert.Equal("奶粉", page.Rows[0]["Productname"]);
            // For page 1 the paging clause starts at offset 0 and takes FormMain.PAGE rows.
            Assert.Equal(" limit 0," + FormMain.PAGE, service.GetPageFC());

            IMoneyEntity money = new IMoneyEntity { Mainkey = tid, Username = user, Money = "25", Paymodo = "现金" };
            Assert.True(service.AddMoney(money));
            DataTable paid = service.SearchMoneyList("Username='" + user + "'");
            Assert.Single(paid.Rows);
            // A payment of 25 on arrears of 60 leaves 35 on the sale row.
            Assert.Equal(35m, Convert.ToDecimal(DbHelperMySQL.GetValue("select Arrears from t_salerecord where Tid=" + tid)));

            Label[] l = new Label[9];
            for (int i = 0; i < 9; i++) l[i] = new Label();
            service.GetSaleStaticInfo(l[0], l[1], l[2], l[3], l[4], l[5], l[6], l[7], l[8], user);
            // Labels 0 to 2 cover the sale dated today: receivable 100, collected 40 + 25 = 65,
            // owed 35. Labels 6 to 8 cover both sales: 150, 65 + 50 = 115, 35. Labels 3 to 5 are
            // not checked.
            Assert.Equal(new[] { "100.00", "65.00", "35.00" }, new[] { l[0].Text, l[1].Text, l[2].Text });
            Assert.Equal(new[] { "150.00", "115.00", "35.00" }, new[] { l[6].Text, l[7].Text, l[8].Text });

            Assert.True(service.DelMoney(paid.Rows[0]["Tid"].ToString()));
            // Deleting the payment puts its 25 back, so the arrears return to 60.
            Assert.Equal(60m, Convert.ToDecimal(DbHelperMySQL.GetValue("select Arrears from t_salerecord where Tid=" + tid)));
            // Full-width letters, digits and the ideographic space convert to their half-width
            // forms.
            Assert.Equal("AB 12", SalerecordService.ToDBC("ＡＢ　１２"));
            Assert.True(service.deleteSalerecord("Username='" + user + "'"));
            Assert.Equal(0, service.GetRecordCount("t_salerecord", "Username='" + user + "'"));
        }
        /// <summary>Runs act on each open form (dialogs shown modally by the code) every 100 ms until stopped.</summary>
        internal static Timer Answer(Action<Form> act)
        {
            // The timer is a WinForms Timer, so Tick runs on the UI thread whenever a message loop
            // pumps, including the loop of a modal dialog. The caller must Stop it, or it keeps
            // acting on later forms.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // The forms are copied first because act may close one, which changes OpenForms
                // during the loop.
                foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) act(f);
            };
            timer.Start();
            return timer;
        }

        private static UCSalerecord ShowSalerecord()
        {
            UCSalerecord uc = new UCSalerecord();
            Form host = new Form();
            host.Controls.Add(uc);
            host.Show();
            return uc;
        }

        [Fact]
        public void UCSalerecord_QueryTwoFiltersAndPage()
        {
            string today = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            AddSale("奶粉", 10m, 0m, today);
            AddSale("奶粉", 20m, 0m, today);
            AddSale("尿布", 30m, 0m, today);
            // Only the 20 row stays non-wholesale, so 奶粉 plus 批发 matches just the 10 row.
            DbHelperMySQL.ExecuteSql("update t_salerecord set Saletype='批发' where Username=@u and Receivable<>20", new MySqlParameter("@u", user));
            UCSalerecord uc = ShowSalerecord();
            DataGridView grid = Field<DataGridView>(uc, "dgvSalerecord");
            Field<ComboBox>(uc, "cboProduct").Text = "奶粉";
            Field<ComboBox>(uc, "cboWholesale").Text = "批发";
            Call(uc, "BtnQueryClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            Assert.Equal(10m, Convert.ToDecimal(grid.Rows[0].Cells["dgvReceivable"].Value));
            // dgvID is the row number on screen, 1 for the first row.
            Assert.Equal(1, Convert.ToInt32(grid.Rows[0].Cells["dgvID"].Value));

            int page = FormMain.PAGE;
            // PAGE is static and shared with other code. It is set to 1 so the two 奶粉 rows span
            // two pages, and it is restored in finally even when an assert fails.
            FormMain.PAGE = 1;
            try
            {
                // The product of the row entered (奶粉) is queried one row a page: two pages.
                Assert.Equal("奶粉", Field<Label>(uc, "lblProductName").Text);
                Call(uc, "ProductQueryClick", null, EventArgs.Empty);
                Assert.Single(grid.Rows);
                Assert.Equal(2.0, UCSalerecord.allPages);
            }
            finally { FormMain.PAGE = page; }
        }

        [Fact]
        public void UCSalerecord_PickMemberFillsLabels()
        {
            DbHelperMySQL.ExecuteSql("insert into t_customer (Username, Seeid, Cf01, Cf02) values (@u, 'S1', '王芳', '13900000001')", new MySqlParameter("@u", user));
            string tid = DbHelperMySQL.GetValue("select Tid from t_customer where Username=@u", new MySqlParameter("@u", user));
            DbHelperMySQL.ExecuteSql("insert into t_member (Tid, lvljrmGc88, Fax, Address, Telephone) values (@t, 'B12', '010-1', '北京路1号', '010-2')", new MySqlParameter("@t", tid));
            // 客户查询: the user finds the customer by phone and clicks its row
            Forms.NewSys.UCTel tel = new Forms.NewSys.UCTel();
            new Form { Controls = { tel } }.Show();
            tel.ShowFormShow("13900000001");
            // Clicking the found customer's row in UCTel makes the selection that
            // SelectMemberClick then reads to fill the table number, member id, name, phone and
            // address.
            Call(tel, "DgvNewCellContentClick", null, new DataGridViewCellEventArgs(1, 0));
            UCSalerecord uc = ShowSalerecord();
            Call(uc, "SelectMemberClick", null, EventArgs.Empty);
            Assert.Equal("B12", Field<TextBox>(uc, "txtTableNo").Text);
            Assert.Equal(tid, Field<Label>(uc, "lblMemberid").Text);
            Assert.Equal("王芳", Field<Label>(uc, "lblMembername").Text);
            Assert.Equal("13900000001", Field<Label>(uc, "lblCellphone").Text);
            Assert.Equal("北京路1号", Field<Label>(uc, "lblAddress").Text);
        }

        [Fact]
        public void UCSalerecord_ExportWritesTheRowsToThePickedXls()
        {
            AddSale("奶粉", 10m, 0m, "2024-01-01");
            AddSale("尿布", 20m, 0m, "2024-01-02");
            string file = Path.Combine(Path.GetTempPath(), user + ".xls");
            // the save dialog: the user types the file name and presses Save
            Timer timer = Answer(f =>
            {
                // Only the visible Save As dialog is answered. Other open forms pass through.
                if (f.Text != "Save As" || !f.Visible) return;
                // The file name box is taken as the plain ComboBox with the DropDown style, which
                // skips ComboBox subclasses.
                f.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            try { Call(ShowSalerecord(), "ExportClick", null, EventArgs.Empty); }
            finally { timer.Stop(); }
            ExcelFile excel = new ExcelFile();
            excel.LoadXls(file);
            File.Delete(file);
            ExcelWorksheet sheet = excel.Worksheets[0];
            // The header row holds the column names, and the Productname column is searched among
            // the first 20 cells.
            int column = Enumerable.Range(0, 20).First(c => Convert.ToString(sheet.GetCell(0, c).Value) == "Productname");
            // Rows come newest date first, 尿布 before 奶粉, and the row after the data is empty.
            Assert.Equal(new[] { "尿布", "奶粉", "" }, Enumerable.Range(1, 3).Select(r => Convert.ToString(sheet.GetCell(r, column).Value)));
        }

        [Fact]
        public void UCSalerecord_PrintWritesAPdfOnTheDefaultPrinter()
        {
            AddSale("奶粉", 10m, 0m, "2024-01-01");
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // Counts the PDFs in the user's PDF folder, taking a missing folder as 0.
            Func<int> pdfs = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").Length : 0;
            int before = pdfs();
            Call(ShowSalerecord(), "PrintMouseClick", null, null);
            // Waits up to 100 × 100 ms, that is 10 s, for printing to add exactly one file.
            for (int i = 0; i < 100 && pdfs() == before; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal(before + 1, pdfs());
        }

        [Fact]
        public void FormTheSubKind_SavesTypedKindsAndSkipsBlankRows()
        {
            // t_kind is emptied so the group_concat check at the end sees only the kinds typed
            // here.
            DbHelperMySQL.ExecuteSql("delete from t_kind");
            FormTheSubKind form = new FormTheSubKind(new EntityKind("", "All"));
            form.Show();
            // as on screen: double-click a cell, type, Enter
            Action<int, string, string> type = (row, column, text) =>
            {
                DataGridView grid = form.dgvList;
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, row, false);
                // Mouse down and up twice, with click counts 1 and 2, act as a double-click on the
                // cell, as a user would make it.
                for (int click = 1; click <= 2; click++)
                {
                    Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, click, cell.X + 5, cell.Y + 5, 0));
                    Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, click, cell.X + 5, cell.Y + 5, 0));
                }
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                // Enter commits the typed text as it does on screen.
                Call(grid, "ProcessDialogKey", Keys.Enter);
                Application.DoEvents();
            };
            Func<string[]> listed = () => form.dgvList.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[form.dgvList.Columns["Kindname"].Index].Value)).ToArray();
            type(0, "Kindname", user + "甲");
            type(0, "Remark", "m1");
            type(1, "Kindname", user + "乙");
            type(2, "Kindname", user + "丙");
            type(3, "Remark", "noname");
            form.BtnSaveClick(null, null);
            // The row typed with only a Remark gives no saved kind, and the list ends with an
            // empty name.
            Assert.Equal(new[] { user + "甲", user + "乙", user + "丙", "" }, listed());
            type(3, "Kindname", user + "丁");
            form.BtnSaveClick(null, null);
            Assert.Equal(new[] { user + "甲", user + "乙", user + "丙", user + "丁", "" }, listed());
            DataGridView list = form.dgvList;
            // Column -1 is the row header, so clicking it selects the whole 乙 row for the Delete
            // key.
            Rectangle header = list.GetCellDisplayRectangle(-1, 1, false);
            Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0));
            Call(list, "ProcessDataGridViewKey", new KeyEventArgs(Keys.Delete));
            form.BtnSaveClick(null, null);
            Assert.Equal(new[] { user + "甲", user + "丙", user + "丁", "" }, listed());
            // Rows in Tid order as name:remark. A kind with no remark shows an empty text after
            // the colon.
            Assert.Equal(user + "甲:m1," + user + "丙:," + user + "丁:", DbHelperMySQL.GetValue("select group_concat(Kindname, ':', ifnull(Remark, '') order by Tid) from t_kind"));
            form.Close();
        }

        [Fact]
        public void UCSalerecord_PayAllWalksUnpaidRows()
        {
            string t1 = AddSale("奶粉", 100m, 40m, "2024-01-01");
            string t2 = AddSale("尿布", 50m, 20m, "2024-01-02");
            AddSale("奶瓶", 10m, 10m, "2024-01-03");
            int dialogs = 0;
            // Each visible Pay dialog is counted and confirmed with 是.
            Timer timer = Answer(f => { if (f is Pay && f.Visible) { dialogs++; ((Pay)f).btnYes.PerformClick(); } });
            try { Call(ShowSalerecord(), "LnkPayAllLinkClicked", null, null); }
            finally { timer.Stop(); }
            // Only the two rows with arrears, 60 and 30, get a dialog. The third sale is fully
            // paid. Each payment clears the whole arrears, so t1 gets 60.
            Assert.Equal(2, dialogs);
            Assert.Equal("0.0000", DbHelperMySQL.GetValue("select sum(Arrears) from t_salerecord where Username=@u", new MySqlParameter("@u", user)));
            Assert.Equal(2, new SalerecordService().SearchMoneyList("Username='" + user + "'").Rows.Count);
            Assert.Equal("60.0000", DbHelperMySQL.GetValue("select Money from t_money where Mainkey=" + t1));
        }

        [Fact]
        public void UCSalerecord_WideDateRangeIsRefused()
        {
            AddSale("奶粉", 10m, 0m, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            UCSalerecord uc = ShowSalerecord();
            DataGridView grid = Field<DataGridView>(uc, "dgvSalerecord");
            object before = grid.DataSource;
            MonthCalendar start = Field<MonthCalendar>(uc, "calStart");
            MonthCalendar end = Field<MonthCalendar>(uc, "calEnd");
            // A five-day range is refused with a message box. The grid keeps its earlier
            // DataSource object.
            start.SetDate(DateTime.Today.AddDays(-5));
            end.SetDate(DateTime.Today);
            string shown = null;
            // The message box is found by its type name and closed after its title is kept.
            Timer timer = Answer(f => { if (f.GetType().Name.Contains("MessageBox")) { shown = f.Text; f.Close(); } });
            try { Call(uc, "CalStartDateSelected", null, null); }
            finally { timer.Stop(); }
            Assert.NotNull(shown);
            Assert.Same(before, grid.DataSource);

            start.SetDate(DateTime.Today);
            Call(uc, "CalStartDateSelected", null, null);
            Assert.Single(grid.Rows);
        }

        [Fact]
        public void UCSalerecord_ClickedDatesFilterTheQuery()
        {
            AddSale("奶粉", 10m, 0m, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            AddSale("尿布", 20m, 0m, DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"));
            UCSalerecord uc = ShowSalerecord();
            DataGridView grid = Field<DataGridView>(uc, "dgvSalerecord");
            Assert.Equal(2, grid.Rows.Count);
            // a click on today, the date each calendar shows selected
            Action<MonthCalendar> clickToday = cal =>
            {
                // The calendar is scanned in 2-pixel steps for the point whose hit test is today's
                // date cell, and a click is sent there.
                for (int y = 0; y < cal.Height; y += 2)
                    for (int x = 0; x < cal.Width; x += 2)
                    {
                        MonthCalendar.HitTestInfo hit = cal.HitTest(x, y);
                        if (hit.HitArea != MonthCalendar.HitArea.Date || hit.Time != DateTime.Today) continue;
                        Call(cal, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                        Call(cal, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                        return;
                    }
            };
            clickToday(Field<MonthCalendar>(uc, "calStart"));
            // The start calendar click alone already drops the sale from ten days ago.
            Assert.Single(grid.Rows);
            clickToday(Field<MonthCalendar>(uc, "calEnd"));
            Call(uc, "BtnQueryClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            Assert.Equal(10m, Convert.ToDecimal(grid.Rows[0].Cells["dgvReceivable"].Value));
        }

        [Fact]
        public void UCSalerecord_SendSmsListsTheRowsOnScreen()
        {
            int listed = -1;
            Timer timer = Answer(f => { if (f is FrmSmsSend && f.Visible) { listed = ((FrmSmsSend)f).dgvMobile.Rows.Count; f.Close(); } });
            try
            {
                Call(ShowSalerecord(), "LnkSendSmsLinkClicked", null, null);
                Assert.Equal(0, listed);
                AddSale("奶粉", 10m, 0m, "2024-01-01");
                AddSale("尿布", 20m, 0m, "2024-01-02");
                // Each sale gets a distinct mobile, 139 followed by its Tid.
                DbHelperMySQL.ExecuteSql("update t_salerecord set Mobilephone=concat('139', Tid) where Username=@u", new MySqlParameter("@u", user));
                UCSalerecord uc = ShowSalerecord();
                DataGridView grid = Field<DataGridView>(uc, "dgvSalerecord");
                Rectangle cell = grid.GetCellDisplayRectangle(1, 1, false);
                Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
                Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
                // Row 1 becomes current. The SMS form must still list both rows on screen, not
                // only the current one.
                Assert.Equal(1, grid.CurrentCell.RowIndex);
                Call(uc, "LnkSendSmsLinkClicked", null, null);
                Assert.Equal(2, listed);
            }
            finally { timer.Stop(); }
        }

        [Fact]
        public void UCSalerecord_MemberCellOpensATextTableNumber()
        {
            DbHelperMySQL.ExecuteSql("insert into t_customer (Username, Seeid, Cf01, Cf02) values (@u, 'S1', '王芳', '13900000001')", new MySqlParameter("@u", user));
            string tid = DbHelperMySQL.GetValue("select Tid from t_customer where Username=@u", new MySqlParameter("@u", user));
            DbHelperMySQL.ExecuteSql("insert into t_member (Tid, lvljrmGc88) values (@t, 'B12')", new MySqlParameter("@t", tid));
            AddSale("奶粉", 10m, 0m, "2024-01-01", tid);
            DataGridView grid = Field<DataGridView>(ShowSalerecord(), "dgvSalerecord");
            // The customer column is scrolled into view first, since a cell outside the visible
            // area has an empty display rectangle and the click would miss.
            grid.FirstDisplayedScrollingColumnIndex = grid.Columns["dgvCustname"].Index;
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["dgvCustname"].Index, 0, false);
            string shown = null;
            Timer timer = Answer(f => { if (f is FormEditPregnancy && f.Visible) { shown = f.Text; f.Close(); } });
            try
            {
                Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
                Call(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0));
            }
            finally { timer.Stop(); }
            // The dialog title carries the member's table number B12.
            Assert.Equal("会员资料 B12", shown);
        }

        [Fact]
        public void UCSalerecord_EmptyResultKeepsRows()
        {
            AddSale("奶粉", 10m, 0m, "2024-01-01");
            UCSalerecord uc = ShowSalerecord();
            DataGridView grid = Field<DataGridView>(uc, "dgvSalerecord");
            Call(uc, "BtnQueryClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            Field<TextBox>(uc, "txtCondition").Text = "没有这个产品";
            Call(uc, "BtnQueryClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            // A query that matches nothing keeps the last rows in the grid but sets allPages to 0.
            Assert.Equal(0, UCSalerecord.allPages);
        }

        [Fact]
        public void UCStaticKC_StockPerOptype()
        {
            string pid = user + "p";
            DbHelperMySQL.ExecuteSql("insert into t_product (Productid, productName, Kind) values (@p, @p, '奶粉类')", new MySqlParameter("@p", pid));
            // One stock row per Optype: 1 with sl 10, 2 with sl 5, 3 with sl 3.
            foreach (int[] row in new[] { new[] { 1, 10 }, new[] { 2, 5 }, new[] { 3, 3 } })
            {
                DbHelperMySQL.ExecuteSql("insert into t_stock (Productid, Productname, Optype, sl, Username) values (@p, @p, @o, @sl, @u)",
                    new MySqlParameter("@p", pid), new MySqlParameter("@o", row[0]), new MySqlParameter("@sl", row[1]), new MySqlParameter("@u", user));
            }
            UCStaticKC kc = new UCStaticKC();
            new Form { Controls = { kc } }.Show();
            DataGridView grid = Field<DataGridView>(kc, "dgvStock");
            string[] titles = { "95期初数:", "97带进客户:", "96带出客户:" };
            int[] sl = { 10, 5, 3 };
            for (int i = 0; i < 3; i++)
            {
                // LoadStock takes the Optype as text and sets the matching title and quantity.
                Call(kc, "LoadStock", (i + 1).ToString());
                Assert.Equal(titles[i], Field<Label>(kc, "lblTitle").Text);
                Assert.Equal(sl[i], Convert.ToDecimal(grid.Rows[0].Cells["dgvsl"].Value));
            }
            Field<ToolStripComboBox>(kc, "cboProduct").Text = pid;
            Call(kc, "BtnQueryClick", null, EventArgs.Empty);
            Assert.Single(grid.Rows);
            // The product query totals the stock as 10 + 5 − 3 = 12.
            Assert.Equal(12m, Convert.ToDecimal(grid.Rows[0].Cells["dgvsl"].Value));
        }

        [Fact]
        public void FormSelectProduct_DoubleClickReturnsName()
        {
            string pid = user + "q";
            DbHelperMySQL.ExecuteSql("insert into t_product (Productid, productName, productCode) values (@p, @n, 'C1')", new MySqlParameter("@p", pid), new MySqlParameter("@n", "选品" + pid));
            FormSelectProduct picker = new FormSelectProduct();
            // The picker is shown as an MDI child, so its host must be an MDI container.
            Form host = new Form { IsMdiContainer = true };
            host.Show();
            picker.MdiParent = host;
            picker.Show();
            DataGridView grid = Field<DataGridView>(picker, "dgvSelectProduct");
            Assert.False(grid.Columns["productID"].Visible);
            int row = -1;
            // Other products may be listed too, so the row is searched by its unique name.
            for (int i = 0; i < grid.Rows.Count; i++) if (grid.Rows[i].Cells["productName"].Value.ToString() == "选品" + pid) row = i;
            Call(picker, "DgvSelectProductCellDoubleClick", grid, new DataGridViewCellEventArgs(0, row));
            Assert.Equal("选品" + pid, picker.selected_productName);
        }
    }
}
