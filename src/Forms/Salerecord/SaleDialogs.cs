/*
 * Holds four small dialogs that build their controls in code rather than in designer files. Pay
 * shows one debt, and its Yes button passes the entered amount and pay mode to
 * SalerecordService.AddMoney. FrmSmsSend fills a de-duplicated phone list from a query and submits
 * one message for all numbers through SmsServer. FrmPrintmusterSelect lists t_label names, and
 * FormEditPregnancy edits member fields as name/value rows and writes them to t_member and
 * t_customer. Each dialog reports its outcome through DialogResult, so callers show them modally
 * and read the public fields afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.Forms.Salerecord
{
    /// <summary>
    /// 交费: shows one unpaid sale record; Yes records the payment (AddMoney), No skips it.
    /// </summary>
    public class Pay : Form
    {
        public readonly Label lblInfo = new Label();
        public readonly TextBox txtMoney = new TextBox();
        public readonly ComboBox cboPaymodo = new ComboBox();
        public readonly Button btnYes = new Button();
        public readonly Button btnNo = new Button();
        /// <summary>
        /// Set only by SetPayInfo and read by BtnYesClick, so SetPayInfo must run before the dialog
        /// is shown.
        /// </summary>
        private string tid, memberid, username;

        public Pay(int a, int b)
        {
            this.Text = "交费";
            this.ClientSize = new Size(340, 170);
            this.StartPosition = FormStartPosition.CenterScreen;
            lblInfo.SetBounds(12, 10, 316, 60);
            new Label { Text = "金额:", Bounds = new Rectangle(12, 78, 60, 20), Parent = this };
            txtMoney.SetBounds(80, 75, 120, 21);
            new Label { Text = "付款方式:", Bounds = new Rectangle(12, 106, 66, 20), Parent = this };
            cboPaymodo.SetBounds(80, 103, 120, 21);
            // A missing or empty parameter gives no items, which leaves the combo unselected and
            // its Text empty.
            cboPaymodo.Items.AddRange(GetPayModes());
            if (cboPaymodo.Items.Count > 0) cboPaymodo.SelectedIndex = 0;
            btnYes.Text = "交费";
            btnYes.SetBounds(170, 135, 75, 25);
            btnYes.Click += BtnYesClick;
            btnNo.Text = "取消";
            btnNo.SetBounds(253, 135, 75, 25);
            // Together with CancelButton below, both the button and Esc close the dialog with No
            // and record nothing.
            btnNo.DialogResult = DialogResult.No;
            this.Controls.AddRange(new Control[] { lblInfo, txtMoney, cboPaymodo, btnYes, btnNo });
            this.CancelButton = btnNo;
        }

        /// <summary>The pay modes kept by FormPayModo (t_sysparam 付款方式), comma-separated.</summary>
        public static string[] GetPayModes()
        {
            // Splits on both the ASCII and the full-width comma and drops empty pieces, so
            // "现金,刷卡，转账" gives three modes and "a,,b" gives two.
            return DbHelperMySQL.GetValue("select PARAMVALUE from t_sysparam where PARAMGROUP='付款方式' and PARAMNAME='付款方式'")
                .Split(new char[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public void SetPayInfo(decimal fact, string tid, string memberid, string membername, string username, string smscontent, string flag)
        {
            this.tid = tid;
            this.memberid = memberid;
            this.username = username;
            // The debt is shown to two places, for example 12.5 becomes "12.50"; the user may edit
            // it before paying.
            txtMoney.Text = fact.ToString("0.00");
            lblInfo.Text = "记录: " + tid + "  会员: " + membername + "\r\n欠款: " + fact.ToString("0.00") + "\r\n" + smscontent;
        }

        private void BtnYesClick(object sender, EventArgs e)
        {
            decimal money;
            // On text that does not parse, the message is shown and the dialog stays open with
            // nothing written.
            if (!decimal.TryParse(txtMoney.Text, out money))
            {
                MessageBox.Show("金额不正确！");
                return;
            }
            IMoneyEntity entity = new IMoneyEntity();
            entity.Mainkey = tid;
            entity.Memberid = memberid;
            entity.Username = username;
            // The parsed decimal is stored back as text, so "12.50" is saved as "12.50" whatever
            // the user typed around it, such as spaces.
            entity.Money = money.ToString();
            // Text rather than SelectedItem, so this is empty when no pay modes were loaded.
            entity.Paymodo = cboPaymodo.Text;
            entity.Paydate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            new SalerecordService().AddMoney(entity);
            // Set only after AddMoney returns, so Yes tells the caller the payment was passed on.
            this.DialogResult = DialogResult.Yes;
        }
    }

    /// <summary>
    /// 短信发送: the customers of the given query, a text, and Send (through SmsServer).
    /// </summary>
    public class FrmSmsSend : Form
    {
        public readonly DataGridView dgvMobile = new DataGridView();
        public readonly TextBox txtContent = new TextBox();
        public readonly Button btnSend = new Button();
        public readonly Button btnMode = new Button();
        public readonly Label lblResult = new Label();

        public FrmSmsSend()
        {
            this.Text = "短信发送";
            this.ClientSize = new Size(480, 380);
            this.StartPosition = FormStartPosition.CenterScreen;
            dgvMobile.SetBounds(12, 12, 456, 200);
            dgvMobile.AllowUserToAddRows = false;
            dgvMobile.ReadOnly = true;
            txtContent.Multiline = true;
            txtContent.SetBounds(12, 220, 456, 110);
            lblResult.SetBounds(12, 345, 300, 20);
            btnMode.Text = "模板";
            btnMode.SetBounds(312, 340, 75, 25);
            btnMode.Click += BtnModeClick;
            btnSend.Text = "发送";
            btnSend.SetBounds(393, 340, 75, 25);
            btnSend.Click += BtnSendClick;
            this.Controls.AddRange(new Control[] { dgvMobile, txtContent, lblResult, btnMode, btnSend });
        }

        public void SetQuery(string sql)
        {
            // The query must return Cellphone and Custname columns.
            DataTable dt = CommonDBFunction.getDataTable(sql);
            DataTable mobiles = new DataTable();
            mobiles.Columns.Add("会员");
            mobiles.Columns.Add("手机");
            List<string> seen = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                string mobile = dr["Cellphone"].ToString();
                // Blank numbers are skipped and a repeated number keeps the first customer's name;
                // rows (A,138…), (B,138…), (C,"") leave one row for A.
                if (mobile == "" || seen.Contains(mobile)) continue;
                seen.Add(mobile);
                mobiles.Rows.Add(dr["Custname"].ToString(), mobile);
            }
            // BtnSendClick reads its numbers back from this table, so SetQuery has to run before
            // Send is pressed.
            dgvMobile.DataSource = mobiles;
        }

        /// <summary>The text of the template picked in FormSmsMode becomes the message.</summary>
        private void BtnModeClick(object sender, EventArgs e)
        {
            using (Sms.FormSmsMode frm = new Sms.FormSmsMode())
            {
                // The message is replaced only when the template form closes with OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtContent.Text = frm.smstext_bySelected;
                }
            }
        }

        private void BtnSendClick(object sender, EventArgs e)
        {
            List<string> mobiles = new List<string>();
            foreach (DataRow dr in ((DataTable)dgvMobile.DataSource).Rows)
            {
                mobiles.Add(dr["手机"].ToString());
            }
            // Neither an empty list nor whitespace-only text reaches SmsServer.
            if (mobiles.Count == 0 || txtContent.Text.Trim() == "")
            {
                lblResult.Text = "没有号码或内容";
                return;
            }
            // All numbers go in one comma-joined string, so one call covers every recipient.
            bool ok = new SmsServer().SaveSmsContent(string.Join(",", mobiles.ToArray()), txtContent.Text, "0");
            lblResult.Text = ok ? "已提交 " + mobiles.Count + " 条短信" : "发送失败";
        }
    }

    /// <summary>
    /// 选择打印模板: lists the label templates (t_label); OK keeps the chosen name.
    /// </summary>
    public class FrmPrintmusterSelect : Form
    {
        public readonly ListBox lstTemplate = new ListBox();
        /// <summary>
        /// Stays empty unless OK was pressed with an item selected.
        /// </summary>
        public string PrintmusterName = "";

        public FrmPrintmusterSelect()
        {
            this.Text = "选择打印模板";
            this.ClientSize = new Size(260, 300);
            this.StartPosition = FormStartPosition.CenterScreen;
            lstTemplate.SetBounds(12, 12, 236, 240);
            Button btnOk = new Button { Text = "确定", Bounds = new Rectangle(173, 262, 75, 25) };
            btnOk.Click += delegate
            {
                // OK with nothing selected does nothing and keeps the dialog open.
                if (lstTemplate.SelectedItem == null) return;
                PrintmusterName = lstTemplate.SelectedItem.ToString();
                this.DialogResult = DialogResult.OK;
            };
            this.Controls.AddRange(new Control[] { lstTemplate, btnOk });
            this.Load += delegate
            {
                // Loaded on each Load, ordered by Tid, using only the first column.
                foreach (DataRow dr in DbHelperMySQL.Query("select LabelName from t_label order by Tid").Tables[0].Rows)
                {
                    lstTemplate.Items.Add(dr[0].ToString());
                }
            };
        }
    }

    /// <summary>
    /// 会员资料: shows the member's fields (in SetData's order) to edit, Save writes them back.
    /// </summary>
    public class FormEditPregnancy : Form
    {
        /// <summary>The fields SetData takes, in order; exq8nAVn2 comes twice.</summary>
        static readonly string[] fields = { "rmEMaJ8xXY", "Lsyg2b7mK", "PGH1G2tivX", "CNos5jl7", "Membername", "exq8nAVn2", "lvljrmGc88", "Telephone", "Mobilephone", "IDNumber", "Birthday", "Memberid", "UYkHWFulWO", "Carecode", "Recordid", "Remark", "Marriageday", "Marriage", "Jobcategory", "QoOXXWAsOO", "Memberclass", "Pregnancy", "Tid", "qyQ1pPPYjm", "NNYi5O2h", "IkGOmwPppf", "Xs1iu5ZP", "TKo1ZUJnQR", "Sc2zRABIw", "exq8nAVn2", "GfxCkD8E7", "Fax", "Care", "Memberclassname", "Recordname" };
        public readonly DataGridView dgvMember = new DataGridView();
        public readonly Button btnSave = new Button();
        private readonly DataTable dtMember = new DataTable();
        /// <summary>
        /// Kept for the caller; saving uses tid from SetData rather than this value.
        /// </summary>
        public string Id;

        public FormEditPregnancy(string id)
        {
            Id = id;
            this.Text = "会员资料 " + id;
            this.ClientSize = new Size(420, 520);
            this.StartPosition = FormStartPosition.CenterScreen;
            dtMember.Columns.Add("字段");
            dtMember.Columns.Add("值");
            dgvMember.SetBounds(12, 12, 396, 460);
            dgvMember.AllowUserToAddRows = false;
            dgvMember.DataSource = dtMember;
            btnSave.Text = "保存";
            btnSave.SetBounds(333, 482, 75, 25);
            btnSave.Click += BtnSaveClick;
            this.Controls.AddRange(new Control[] { dgvMember, btnSave });
        }

        /// <summary>
        /// Values are matched to fields by position, so callers must pass them in the order of the
        /// fields array; extra values are ignored.
        /// </summary>
        public void SetData(params object[] values)
        {
            dtMember.Rows.Clear();
            for (int i = 0; i < fields.Length && i < values.Length; i++)
            {
                // Index 29 is the second exq8nAVn2, so each field shows once; Tid and Memberid are
                // held back from editing.
                if (i == 29 || fields[i] == "Tid" || fields[i] == "Memberid") continue;
                dtMember.Rows.Add(fields[i], Convert.ToString(values[i]));
            }
            // Position 22 is Tid in fields, so the key comes from the same argument list and not
            // from the grid.
            tid = Convert.ToString(values[22]);
        }

        private string tid;

        public void BtnSaveClick(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so the last typed value is in dtMember before it
            // is read.
            dgvMember.EndEdit();
            List<string> sets = new List<string>();
            List<MySqlParameter> parms = new List<MySqlParameter>();
            parms.Add(new MySqlParameter("@Tid", tid));
            foreach (DataRow dr in dtMember.Rows)
            {
                string field = dr[0].ToString();
                // Membername is not a t_member column here; it goes to t_customer.Cf01 below.
                if (field == "Membername") continue;
                // Each row becomes "Field=@Field", with its value passed as a parameter.
                sets.Add(field + "=@" + field);
                parms.Add(new MySqlParameter("@" + field, dr[1].ToString()));
            }
            // Makes sure a row with this Tid exists before the update; on a key clash the no-op
            // update leaves the row as it was.
            DbHelperMySQL.ExecuteSql("insert into t_member (Tid) values (@Tid) on duplicate key update Tid=Tid", new MySqlParameter("@Tid", tid));
            DbHelperMySQL.ExecuteSql("update t_member set " + string.Join(",", sets.ToArray()) + " where Tid=@Tid", parms.ToArray());
            // Expects a Membername row, which SetData adds only when at least five values were
            // given.
            DbHelperMySQL.ExecuteSql("update t_customer set Cf01=@name where Tid=@Tid",
                new MySqlParameter("@name", dtMember.Select("字段='Membername'")[0][1].ToString()), new MySqlParameter("@Tid", tid));
            this.DialogResult = DialogResult.OK;
        }
    }
}
