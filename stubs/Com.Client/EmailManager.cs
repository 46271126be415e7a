// Stand-in for the application server's mail manager (Com.Client.RemoteObjectCall): the mailbox rows in the database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZZ_AppDefine.BusinessObject;

namespace Com.Client.RemoteObjectCall
{
    public class EmailManager
    {
        /// <summary>Mails a page.</summary>
        public const int PageSize = 20;

        /// <summary>
        /// The mails (t_emailsend) matching the condition: UserGroupNo, CustomerNo, EmailSendEmpNo (the
        /// senders' group), EmailReceiverEmpNo (receiver) when not empty; State (a number, else 1); DateBegin/DateEnd as
        /// "year-quarter-day" (the quarter's first and last day). Data is page ToPage (1 when missing or
        /// below 1), PageResult the same page with the page count, TreeData a root whose children are the
        /// mail types.
        /// </summary>
        public EmailResult GetEmails(Hashtable condition)
        {
            List<MySqlParameter> parms = new List<MySqlParameter>();
            string where = " where State = @State";
            int state;
            parms.Add(new MySqlParameter("@State", int.TryParse(Convert.ToString(condition["State"]), out state) ? state : 1));
            string[,] filters = { { "UserGroupNo", "Usergroupno = @UserGroupNo" }, { "CustomerNo", "Customerno = @CustomerNo" },
                { "EmailSendEmpNo", "Username in (select UserName from t_user where UserGroup = @EmailSendEmpNo)" }, { "EmailReceiverEmpNo", "Toname = @EmailReceiverEmpNo" } };
            for (int i = 0; i < filters.GetLength(0); i++)
            {
                string value = Convert.ToString(condition[filters[i, 0]]);
                if (value != "")
                {
                    where += " and " + filters[i, 1];
                    parms.Add(new MySqlParameter("@" + filters[i, 0], value));
                }
            }
            if (condition.ContainsKey("DateBegin"))
            {
                where += " and Senddate >= @DateBegin and Senddate < @DateEnd";
                parms.Add(new MySqlParameter("@DateBegin", QuarterDate(condition["DateBegin"].ToString(), 0)));
                parms.Add(new MySqlParameter("@DateEnd", QuarterDate(condition["DateEnd"].ToString(), 3)));
            }
            int toPage = Math.Max(1, Convert.ToInt32(condition["ToPage"] ?? 1));
            EmailResult result = new EmailResult();
            result.Data = DbHelperMySQL.Query("select Tid as EmailNo, ReadState, Title, Username, Toname, Senddate, Sendtype from t_emailsend" + where +
                " order by Tid desc limit " + PageSize + " offset " + (toPage - 1) * PageSize, parms.ToArray()).Tables[0];
            int count = Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from t_emailsend" + where, parms.ToArray()));
            result.PageResult = new EmailPage { Data = result.Data, PageCount = Math.Max(1, (count + PageSize - 1) / PageSize) };
            TreeNode root = new TreeNode("邮件类型");
            foreach (DataRow dr in DbHelperMySQL.Query("select distinct ifnull(Sendtype, '') from t_emailsend" + where, parms.ToArray()).Tables[0].Rows)
            {
                root.Nodes.Add(dr[0].ToString() == "" ? "普通邮件" : dr[0].ToString());
            }
            result.TreeData = root;
            return result;
        }

        /// <summary>"2026-2-1" with months 0 gives 2026-04-01 (the quarter's first day); with months 3, the next quarter's first day.</summary>
        private static DateTime QuarterDate(string text, int months)
        {
            string[] parts = text.Split('-');
            return new DateTime(int.Parse(parts[0]), (int.Parse(parts[1]) - 1) * 3 + 1, 1).AddMonths(months);
        }

        public void DeleteEmail(Hashtable condition)
        {
            DbHelperMySQL.ExecuteSql("delete from t_emailsend where Tid = @no", new MySqlParameter("@no", condition["EmailNo"]));
        }

        public void UpdateReadState(Hashtable condition)
        {
            DbHelperMySQL.ExecuteSql("update t_emailsend set ReadState = @state where Tid = @no",
                new MySqlParameter("@state", condition["ReadState"]), new MySqlParameter("@no", condition["EmailNo"]));
        }
    }
}
