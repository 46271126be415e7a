// Stand-in for Com.App.Sms (the outside SMS gateway client): records each message and answers as a gateway does.
using System;
using System.Configuration;
using MySql.Data.MySqlClient;

namespace Com.App.Sms
{
    public class SmsGateway
    {
        private readonly string account;

        public SmsGateway(string account)
        {
            this.account = account;
        }

        /// <summary>
        /// Takes one message for the mobiles (separated by ',' or ';') and records it for each mobile in
        /// sms_gateway_log. Answers "0:" and the message id when taken, "-1:no mobile" or "-2:no content".
        /// </summary>
        public string Send(string mobiles, string content)
        {
            string[] list = (mobiles ?? "").Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            if (list.Length == 0)
            {
                return "-1:no mobile";
            }
            if (string.IsNullOrEmpty(content))
            {
                return "-2:no content";
            }
            string msgid = Guid.NewGuid().ToString();
            string answer = "0:" + msgid;
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                conn.Open();
                foreach (string mobile in list)
                {
                    MySqlCommand cmd = new MySqlCommand("insert into sms_gateway_log (account, mobile, content, msgid, answer) values (@a, @m, @c, @id, @r)", conn);
                    cmd.Parameters.AddWithValue("@a", account);
                    cmd.Parameters.AddWithValue("@m", mobile.Trim());
                    cmd.Parameters.AddWithValue("@c", content);
                    cmd.Parameters.AddWithValue("@id", msgid);
                    cmd.Parameters.AddWithValue("@r", answer);
                    cmd.ExecuteNonQuery();
                }
            }
            return answer;
        }
    }
}
