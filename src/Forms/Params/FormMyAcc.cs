/*
 * Lets the signed-in user view and edit his own account. Initialize reads his t_user row by
 * FormMain.UserTid into the user field and the text boxes. The submit button writes back nick,
 * email and job with UserPass set to null, so the stored password stays. The password button
 * writes the typed password and, on success, also updates LoginInfo.PassWord. Reset reloads from
 * the database and drops unsaved edits, and the rights button lists each ModuleName RightService
 * returns for his user name.
 */
using BaseWinFrom;
using GPZ.TService.AppCode.Rule;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Message;
using Com.TELMEBEX.AppCode.User;
using System.Data;
using ZZ_AppDefine.Object;
using System;  
using System.Xml.Serialization; 
using System.Windows.Forms;
 

namespace Com.TELMEBEX.Forms.Params
{
    public class FormMyAcc : BaseForm
    {
        private UserManageService userService = new UserManageService();
        /// <summary>
        /// Filled by Initialize; every handler edits and sends this one entity, so fields not shown
        /// on the form are written back as they were read.
        /// </summary>
        private UserEntity user;

        public FormMyAcc()
        {         
            this.InitializeComponent();
            this.Initialize();
        }

        protected void BtnMyRightClick(object sender, EventArgs e)
        {
            string rights = "";
            // Each right's ModuleName goes on its own line; with no rows, rights stays empty and
            // the message box shows 没有权限 instead.
            foreach (DataRow row in new RightService().GetUserRight(this.user.UserName).Rows)
            {
                rights += row["ModuleName"] + "\n";
            }
            MessageBox.Show(rights == "" ? "没有权限" : rights, "我的权限");
        }

        /// <summary>
        /// Loads the signed-in user's row of t_user.
        /// </summary>
        private void Initialize()
        {
            // Convert.ToInt32 turns the condition into a plain number, for example "Tid=7". A
            // UserTid that is not a number throws, and a Tid with no row makes Rows[0] throw.
            DataRow row = this.userService.SearchUserManage("Tid=" + Convert.ToInt32(FormMain.UserTid)).Rows[0];
            this.user = new UserEntity {
                Tid = row["Tid"].ToString(), UserName = row["UserName"].ToString(), Nick = row["Nick"].ToString(),
                Email = row["Email"].ToString(), Job = row["Job"].ToString(), UserGroup = row["UserGroup"].ToString(),
                UserRole = row["UserRole"].ToString(), UserRoleText = row["UserRoleText"].ToString(),
                UserRoleValue = row["UserRoleValue"].ToString(), Memberid = row["Memberid"].ToString(), Days = row["Days"].ToString() };
            this.txtNick.Text = this.user.Nick;
            this.txtEmail.Text = this.user.Email;
            this.txtJob.Text = this.user.Job;
            // The stored password is never shown; the box always starts empty.
            this.txtPass.Text = "";
            this.Text = "我的账户: " + this.user.UserName;
        }

        /// <summary>
        /// Stores the typed nick, email and job; the password is left as stored.
        /// </summary>
        protected void BtnSubmitUserClick(object sender, EventArgs e)
        {
            this.user.Nick = this.txtNick.Text;
            this.user.Email = this.txtEmail.Text;
            this.user.Job = this.txtJob.Text;
            this.user.UserPass = null;
            if (this.userService.UpdateUserManage(this.user))
            {
                this.Text = "我的账户: 资料已保存";
            }
        }

        protected void BtnModiPassClick(object sender, EventArgs e)
        {
            // The typed text is stored as it is, so an empty box sets an empty password.
            this.user.UserPass = this.txtPass.Text;
            if (this.userService.UpdateUserManage(this.user))
            {
                // Updated only after the update has changed a row, so LoginInfo keeps the old
                // password when the update fails.
                LoginInfo.PassWord = this.txtPass.Text;
                this.Text = "我的账户: 密码修改成功";
            }
        } 

        private void BtnCancelClick(object sender, EventArgs e)
        {
            this.Cancel();
        }

        private void BtnResetClick(object sender, EventArgs e)
        {
            this.Initialize();
        }

        private void TxtPassKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the password box does the same as the password button.
            if (e.KeyCode == Keys.Enter) this.BtnModiPassClick(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the twelve controls, places them and wires their events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {

            this.btnMyRight = new System.Windows.Forms.Button();
            this.btnSubmitUser = new System.Windows.Forms.Button();
            this.lblNick = new System.Windows.Forms.Label();
            this.txtNick = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblJob = new System.Windows.Forms.Label();
            this.txtJob = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.btnModiPass = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.btnMyRight.Location = new System.Drawing.Point(12, 12);
            this.btnMyRight.Name = "btnMyRight";
            this.btnMyRight.Size = new System.Drawing.Size(90, 23);
            this.btnMyRight.Text = "我的权限";
            this.btnMyRight.Click += new System.EventHandler(this.BtnMyRightClick);
            this.btnSubmitUser.Location = new System.Drawing.Point(108, 12);
            this.btnSubmitUser.Name = "btnSubmitUser";
            this.btnSubmitUser.Size = new System.Drawing.Size(90, 23);
            this.btnSubmitUser.Text = "提交资料";
            this.btnSubmitUser.Click += new System.EventHandler(this.BtnSubmitUserClick);
            this.lblNick.Location = new System.Drawing.Point(12, 50);
            this.lblNick.Name = "lblNick";
            this.lblNick.Size = new System.Drawing.Size(40, 20);
            this.lblNick.Text = "昵称";
            this.txtNick.Location = new System.Drawing.Point(60, 50);
            this.txtNick.Name = "txtNick";
            this.txtNick.Size = new System.Drawing.Size(234, 21);
            this.lblEmail.Location = new System.Drawing.Point(12, 77);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(40, 20);
            this.lblEmail.Text = "邮箱";
            this.txtEmail.Location = new System.Drawing.Point(60, 77);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(234, 21);
            this.lblJob.Location = new System.Drawing.Point(12, 104);
            this.lblJob.Name = "lblJob";
            this.lblJob.Size = new System.Drawing.Size(40, 20);
            this.lblJob.Text = "职务";
            this.txtJob.Location = new System.Drawing.Point(60, 104);
            this.txtJob.Name = "txtJob";
            this.txtJob.Size = new System.Drawing.Size(234, 21);
            this.txtPass.Location = new System.Drawing.Point(12, 140);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(186, 21);
            this.txtPass.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPassKeyUp);
            this.btnModiPass.Location = new System.Drawing.Point(204, 139);
            this.btnModiPass.Name = "btnModiPass";
            this.btnModiPass.Size = new System.Drawing.Size(90, 23);
            this.btnModiPass.Text = "修改密码";
            this.btnModiPass.Click += new System.EventHandler(this.BtnModiPassClick);
            this.btnCancel.Location = new System.Drawing.Point(108, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
            this.btnReset.Location = new System.Drawing.Point(204, 180);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 23);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.BtnResetClick);
            this.ClientSize = new System.Drawing.Size(310, 218);
            this.Controls.Add(this.btnMyRight);
            this.Controls.Add(this.btnSubmitUser);
            this.Controls.Add(this.lblNick);
            this.Controls.Add(this.txtNick);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblJob);
            this.Controls.Add(this.txtJob);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.btnModiPass);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnReset);
            this.Name = "FormMyAcc";
            this.Text = "FormMyAcc";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnMyRight;
        private System.Windows.Forms.Button btnSubmitUser;
        private System.Windows.Forms.Label lblNick;
        private System.Windows.Forms.TextBox txtNick;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblJob;
        private System.Windows.Forms.TextBox txtJob;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Button btnModiPass;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnReset;
    }  

     
}
