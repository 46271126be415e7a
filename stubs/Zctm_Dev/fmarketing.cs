// Stand-in for Zctm_Dev.Statistic (outside statistics module): the on/off duty confirmation window.
// It lists the signed-in user's signs of today (t_signinout) and confirms going on or off duty.
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Zctm_Dev.Statistic
{
    public class fmarketing : Form
    {
        internal DataGridView dgvSign = new DataGridView();
        internal Button btnOn = new Button();
        internal Button btnOff = new Button();

        public fmarketing()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            btnOn.Text = "上班";
            btnOn.SetBounds(10, 6, 80, 25);
            btnOff.Text = "下班";
            btnOff.SetBounds(100, 6, 80, 25);
            btnOn.Click += delegate { Confirm("上班"); };
            btnOff.Click += delegate { Confirm("下班"); };
            top.Controls.Add(btnOn);
            top.Controls.Add(btnOff);
            dgvSign.Dock = DockStyle.Fill;
            dgvSign.ReadOnly = true;
            dgvSign.AllowUserToAddRows = false;
            this.Controls.Add(dgvSign);
            this.Controls.Add(top);
            this.Load += delegate { ShowSigns(); };
        }

        public string WindowName
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        /// <summary>Whether the window is open and the signed-in user has no 签到 of today yet.</summary>
        public bool OpenFlag()
        {
            return !this.IsDisposed && this.Visible && Run("select 1 from t_signinout where Username = @u and Signtype = @t and date(Signtime) = curdate()", "签到").Rows.Count == 0;
        }

        internal void Confirm(string signtype)
        {
            Run("insert into t_signinout (Username, Signtype) values (@u, @t)", signtype);
            ShowSigns();
        }

        private void ShowSigns()
        {
            dgvSign.DataSource = Run("select Signtype as 类别, Signtime as 时间 from t_signinout where Username = @u and date(Signtime) = curdate() order by Tid", null);
        }

        private static DataTable Run(string sql, string signtype)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                MySqlCommand cmd = new MySqlCommand(sql, conn);
                cmd.Parameters.AddWithValue("@u", GlobalInfo.Instance.UserName);
                cmd.Parameters.AddWithValue("@t", signtype);
                DataTable dt = new DataTable();
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
