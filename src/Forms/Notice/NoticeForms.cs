/*
 * Small WinForms dialogs that each load one database row in their constructor and write it back
 * through DbHelperMySQL with parameterized SQL: a notice editor, a sign-in/sign-out prompt, a
 * shared editor for t_receipt rows with three thin subclasses, and a password change dialog.
 * RecordForm's static AddField and AddButton build the layout for all of them: label and text box
 * rows stacked 30 px apart, and buttons packed from the right edge. A successful save sets
 * DialogResult to OK. Because every constructor queries the database, a dialog cannot be created
 * without a working connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.Forms.Notice
{
    /// <summary>
    /// 通告编辑: the title and content of notice tid, saved by uid.
    /// </summary>
    public class FormNoticeEdit : Form
    {
        /// <summary>
        /// Empty tid means the dialog creates a new notice on save; otherwise it updates the notice
        /// with this Tid.
        /// </summary>
        private readonly string tid;
        private readonly string uid;
        public TextBox txtTitle;
        public TextBox txtContent;
        public Button btnSave;

        public FormNoticeEdit(string title, string tid, string uid)
        {
            this.tid = tid;
            this.uid = uid;
            this.Text = title;
            this.ClientSize = new System.Drawing.Size(420, 260);
            // The title box takes row 0 (top 10) and the content box row 1 (top 40). The content
            // box is then made 140 px high, so it reaches down to 180, above the save button at
            // 220.
            txtTitle = RecordForm.AddField(this, "标题", 0);
            txtContent = RecordForm.AddField(this, "内容", 1);
            txtContent.Multiline = true;
            txtContent.Height = 140;
            btnSave = RecordForm.AddButton(this, "保存", 220);
            btnSave.Click += BtnSaveClick;
            // When no notice matches tid, both boxes stay empty.
            DataTable dt = DbHelperMySQL.Query("select Title, Noticecontent from t_notice where Tid = @tid", new MySqlParameter("@tid", tid)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                txtTitle.Text = dt.Rows[0]["Title"].ToString();
                txtContent.Text = dt.Rows[0]["Noticecontent"].ToString();
            }
        }

        /// <summary>Saves the notice; without tid a new notice (通告, recordtype 22) of the user uid is added.</summary>
        public void BtnSaveClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tid))
            {
                // The INSERT … SELECT takes the author name from t_user and writes it to both
                // Username and Bymodo. If uid matches no user, the SELECT returns no rows and
                // nothing is inserted.
                DbHelperMySQL.ExecuteSql("insert into t_notice (Title, Noticecontent, Noticetype, recordtype, Username, Bymodo, Begdate, statetext) " +
                    "select @title, @content, '通告', 22, UserName, UserName, now(), @state from t_user where Tid = @uid",
                    new MySqlParameter("@title", txtTitle.Text), new MySqlParameter("@content", txtContent.Text),
                    new MySqlParameter("@uid", uid), new MySqlParameter("@state", Globals.NOTICE_STATE_UNREADING_TEXT));
                this.DialogResult = DialogResult.OK;
                return;
            }
            // Bymodo is set by a scalar subquery, so it becomes NULL when uid matches no user.
            DbHelperMySQL.ExecuteSql("update t_notice set Title = @title, Noticecontent = @content, Bymodo = (select UserName from t_user where Tid = @uid) where Tid = @tid",
                new MySqlParameter("@title", txtTitle.Text), new MySqlParameter("@content", txtContent.Text),
                new MySqlParameter("@uid", uid), new MySqlParameter("@tid", tid));
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// 签到提醒: signs the user uid in or out (a row of t_signinout of the given kind).
    /// </summary>
    public class SignInOut : Form
    {
        /// <summary>
        /// Stored in the Kind column of every sign row this dialog writes.
        /// </summary>
        private readonly int kind;
        private readonly string userName;
        public Label lblLast;
        public Button btnSignIn;
        public Button btnSignOut;

        public SignInOut(int kind, string uid)
        {
            this.kind = kind;
            // The user id is resolved to a name once. Both the lookup below and every insert are
            // keyed by that name, not by the id.
            this.userName = FormCommon.GetUserName(uid);
            this.Text = "签到提醒";
            this.ClientSize = new System.Drawing.Size(320, 110);
            lblLast = new Label { Left = 10, Top = 15, Width = 300 };
            this.Controls.Add(lblLast);
            // Both buttons share top 60. AddButton counts the buttons already on the form: 320 −
            // 90 − 0 = 230 for this one, and 320 − 90 − 90 = 140 for the next.
            btnSignIn = RecordForm.AddButton(this, "签到", 60);
            btnSignOut = RecordForm.AddButton(this, "签退", 60);
            btnSignIn.Click += delegate { Sign("签到"); };
            btnSignOut.Click += delegate { Sign("签退"); };
            // The user's most recent sign row dated today, chosen by the highest Tid. It feeds the
            // status line below.
            DataTable dt = DbHelperMySQL.Query("select Signtype, Signtime from t_signinout where Username = @u and date(Signtime) = curdate() order by Tid desc limit 1",
                new MySqlParameter("@u", userName)).Tables[0];
            // With no row today, the label shows the not-yet-signed text; otherwise it shows that
            // row's type and time after the name.
            lblLast.Text = userName + (dt.Rows.Count == 0 ? " 今天尚未签到" : " " + dt.Rows[0]["Signtype"] + " " + dt.Rows[0]["Signtime"]);
        }

        public void Sign(string signtype)
        {
            // The sign type stored is the caption string passed by the clicked button.
            DbHelperMySQL.ExecuteSql("insert into t_signinout (Username, Kind, Signtype) values (@u, @k, @t)",
                new MySqlParameter("@u", userName), new MySqlParameter("@k", kind), new MySqlParameter("@t", signtype));
            this.DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The plain editor of one row of t_receipt that the notice forms share: house, customer, state.
    /// </summary>
    public class RecordForm : Form
    {
        /// <summary>
        /// Empty means no row yet. BtnSaveClick replaces it with the new row's id, so a second
        /// click updates that row instead of inserting another.
        /// </summary>
        protected string tid;
        public TextBox txtHouseid;
        public TextBox txtCustomertid;
        public TextBox txtState;
        public Button btnSave;

        /// <summary>
        /// An alias for the form caption.
        /// </summary>
        public string WindowName
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public RecordForm(string tid)
        {
            this.tid = tid;
            this.ClientSize = new System.Drawing.Size(420, 150);
            txtHouseid = AddField(this, "房源编号", 0);
            txtCustomertid = AddField(this, "客户编号", 1);
            txtState = AddField(this, "状态", 2);
            btnSave = AddButton(this, "保存", 110);
            btnSave.Click += BtnSaveClick;
            // Loads the row by tid. When nothing matches, the three boxes stay empty.
            DataTable dt = DbHelperMySQL.Query("select * from t_receipt where tid = @tid", new MySqlParameter("@tid", tid)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                txtHouseid.Text = dt.Rows[0]["houseid"].ToString();
                txtCustomertid.Text = dt.Rows[0]["customertid"].ToString();
                txtState.Text = dt.Rows[0]["state"].ToString();
            }
        }

        /// <summary>Saves the row; a form without a row adds one (a rent reminder, remindlevel 2).</summary>
        public void BtnSaveClick(object sender, EventArgs e)
        {
            // One parameter array serves both the insert and the update branch.
            MySqlParameter[] parms = { new MySqlParameter("@h", txtHouseid.Text), new MySqlParameter("@c", txtCustomertid.Text),
                new MySqlParameter("@s", txtState.Text), new MySqlParameter("@tid", tid) };
            if (string.IsNullOrEmpty(tid))
            {
                // The insert and last_insert_id() run as a single batch, so GetSingle returns the
                // id just generated. That id is stored as tid.
                tid = DbHelperMySQL.GetSingle("insert into t_receipt (houseid, customertid, state, remindlevel) values (@h, @c, @s, 2); select last_insert_id();", parms).ToString();
            }
            else
            {
                DbHelperMySQL.ExecuteSql("update t_receipt set houseid = @h, customertid = @c, state = @s where tid = @tid", parms);
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Places a caption and a text box on row n. The label sits 4 px lower than the box so the
        /// texts line up; for example, row 2 puts the label at 74 and the box at 70.
        /// </summary>
        internal static TextBox AddField(Form form, string caption, int row)
        {
            form.Controls.Add(new Label { Text = caption, Left = 10, Top = 14 + row * 30, Width = 70 });
            TextBox box = new TextBox { Left = 85, Top = 10 + row * 30, Width = 320 };
            form.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// Right-aligns each new button 90 px left of the buttons already on the form. On a form
        /// 420 wide, the first button lands at 330 and the second at 240.
        /// </summary>
        internal static Button AddButton(Form form, string text, int top)
        {
            Button button = new Button { Text = text, Left = form.ClientSize.Width - 90 - form.Controls.OfType<Button>().Count() * 90, Top = top, Width = 80 };
            form.Controls.Add(button);
            return button;
        }
    }
}

namespace Com.TELMEBEX.Forms.Receipt
{
    /// <summary>客户承租信息: the receipt tid.</summary>
    public class FormOtherReceipt : Com.TELMEBEX.Forms.Notice.RecordForm
    {
        public FormOtherReceipt(string tid) : base(tid)
        {
        }
    }
}

namespace Com.TELMEBEX.UI.Sell
{
    /// <summary>房源出售管理: the sale record tid.</summary>
    public class FormHouseSell : Com.TELMEBEX.Forms.Notice.RecordForm
    {
        public FormHouseSell(string tid) : base(tid)
        {
        }
    }
}

namespace Com.TELMEBEX.UI.Lease
{
    /// <summary>房源出租管理: the rent record tid of house houseid, or a new one.</summary>
    public class FormOtherRentHouses : Com.TELMEBEX.Forms.Notice.RecordForm
    {
        /// <summary>
        /// Empty tid, so saving inserts a new row.
        /// </summary>
        public FormOtherRentHouses() : base("")
        {
            this.Text = "房源出租管理";
        }

        /// <summary>
        /// Runs after the base constructor has loaded the row, so the given houseid replaces
        /// whatever house id was loaded.
        /// </summary>
        public FormOtherRentHouses(string tid, string houseid) : base(tid)
        {
            this.Text = "房源出租管理";
            this.txtHouseid.Text = houseid;
        }
    }
}

namespace Com.TELMEBEX.Forms.Svc
{
    /// <summary>
    /// 修改密码 of the user uid (the signed-in user when uid is empty): old password, new one twice.
    /// </summary>
    public class ModifyPass : Form
    {
        private readonly string uid;
        public TextBox txtOld;
        public TextBox txtNew;
        public TextBox txtConfirm;
        public Label lblMessage;
        public Button btnOk;

        public ModifyPass(string uid)
        {
            // An empty uid falls back to the signed-in user's id, FormMain.UserTid.
            this.uid = string.IsNullOrEmpty(uid) ? FormMain.UserTid : uid;
            this.Text = "修改密码";
            this.ClientSize = new System.Drawing.Size(420, 160);
            txtOld = Com.TELMEBEX.Forms.Notice.RecordForm.AddField(this, "原密码", 0);
            txtNew = Com.TELMEBEX.Forms.Notice.RecordForm.AddField(this, "新密码", 1);
            txtConfirm = Com.TELMEBEX.Forms.Notice.RecordForm.AddField(this, "确认密码", 2);
            // Masks all three password boxes.
            txtOld.UseSystemPasswordChar = txtNew.UseSystemPasswordChar = txtConfirm.UseSystemPasswordChar = true;
            lblMessage = new Label { Left = 10, Top = 100, Width = 300 };
            this.Controls.Add(lblMessage);
            btnOk = Com.TELMEBEX.Forms.Notice.RecordForm.AddButton(this, "确定", 120);
            btnOk.Click += BtnOkClick;
        }

        public void BtnOkClick(object sender, EventArgs e)
        {
            // The stored password is compared with the typed one as plain strings. On a mismatch
            // the dialog stops here and does not check the new password.
            string pass = DbHelperMySQL.GetValue("select UserPass from t_user where Tid = @tid", new MySqlParameter("@tid", uid));
            if (pass != txtOld.Text)
            {
                lblMessage.Text = "原密码不正确";
                return;
            }
            // Checked only after the old password matched. Either failure shows a message and
            // leaves the dialog open without setting DialogResult.
            if (txtNew.Text != txtConfirm.Text)
            {
                lblMessage.Text = "两次输入的新密码不一致";
                return;
            }
            // Reached only when both checks pass; only this path closes the dialog with OK.
            DbHelperMySQL.ExecuteSql("update t_user set UserPass = @p where Tid = @tid", new MySqlParameter("@p", txtNew.Text), new MySqlParameter("@tid", uid));
            this.DialogResult = DialogResult.OK;
        }
    }
}
