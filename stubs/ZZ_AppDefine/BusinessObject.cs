// Stand-in for ZZ_AppDefine.BusinessObject (outside application definitions): results the application server hands back.
using System.Data;

namespace ZZ_AppDefine.BusinessObject
{
    public class EmailResult
    {
        public DataTable Data;
        public object TreeData;
        public object PageResult;
    }

    public class EmailPage
    {
        public DataTable Data;
        public int PageCount;
    }

    public class DateData
    {
        public string[] Years;
        public string[] Quarters;
    }

    public class WorkloadResult
    {
        public string GroupInfo;
        public string PersonPlanInfo;
        public string PersonTotalInfo;
        public string PersonCreatedInfo;
        public string PersonDoneInfo;
        public string PersonPendingInfo;
        public string OtherInfo;
        public string OtherDetailInfo;
    }
}

namespace ZZ_AppDefine.BusinessObject
{
    /// <summary>The mail editor, viewer and face panel of the mail module.</summary>
    public static class EmailWriter
    {
        /// <summary>Writes the mail into the signed-in user's mailbox (t_emailsend, state 1, unread).</summary>
        public static void Compose(string receiver, string time, string title, string content, string remark = "")
        {
            Com.TELMEBEX.DBUtility.DbHelperMySQL.ExecuteSql("insert into t_emailsend (Username, Toname, Title, Content, Senddate, State, ReadState) values (@u, @to, @title, @content, now(), 1, 0)",
                new MySql.Data.MySqlClient.MySqlParameter("@u", ZZ_AppDefine.Object.LoginInfo.CN), new MySql.Data.MySqlClient.MySqlParameter("@to", receiver),
                new MySql.Data.MySqlClient.MySqlParameter("@title", title), new MySql.Data.MySqlClient.MySqlParameter("@content", content + remark));
        }
    }

    public static class EmailViewer
    {
        /// <summary>The mailbox grid whose rows carry the mail number in Tag.</summary>
        public static System.Windows.Forms.DataGridView Grid;

        /// <summary>Shows the title and text of the mail of that row of Grid.</summary>
        public static void ShowEmail(int rowIndex, int columnIndex)
        {
            if (Grid == null || rowIndex < 0) return;
            DataTable dt = Com.TELMEBEX.DBUtility.DbHelperMySQL.Query("select Title, Content from t_emailsend where Tid = @no",
                new MySql.Data.MySqlClient.MySqlParameter("@no", Grid.Rows[rowIndex].Tag)).Tables[0];
            if (dt.Rows.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0]["Content"].ToString(), dt.Rows[0]["Title"].ToString());
            }
        }
    }

    public static class FacePanel
    {
        public static void show(System.Windows.Forms.Control target, string html)
        {
        }
    }

    public static class EmailEdi
    {
        public static class UCSendEditor
        {
            public static string mHtml = "";
        }
    }
}
