// Stand-in for the application server's group manager (Com.Client.RemoteObjectCall): groups and their workload.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZZ_AppDefine.BusinessObject;

namespace Com.Client.RemoteObjectCall
{
    public class FirmGroupCenterManager
    {
        /// <summary>The names of the departments (groups).</summary>
        public object OutGroupEmp
        {
            get
            {
                List<string> groups = new List<string>();
                foreach (DataRow row in DbHelperMySQL.Query("select DepartName from t_depart order by DepartID").Tables[0].Rows)
                    groups.Add(row[0].ToString());
                return groups;
            }
        }

        /// <summary>
        /// The workload of the group's users (t_user.UserGroup) on the day condition["Date"] (today when empty).
        /// </summary>
        public WorkloadResult GetAllWorkload(Hashtable condition)
        {
            string date = Convert.ToString(condition["Date"]);
            if (date == "") date = DateTime.Today.ToString("yyyy-MM-dd");
            MySqlParameter[] p = { new MySqlParameter("@group", Convert.ToString(condition["GroupName"])), new MySqlParameter("@date", date) };
            const string users = " in (select UserName from t_user where UserGroup=@group)";
            WorkloadResult result = new WorkloadResult();
            result.GroupInfo = "组: " + condition["GroupName"] + " 人数: " + DbHelperMySQL.GetValue("select count(*) from t_user where UserGroup=@group", p) + " 日期: " + date;
            result.PersonPlanInfo = "计划回访: " + DbHelperMySQL.GetValue("select count(*) from t_customer where Username" + users + " and date(nextcollectiontime)=@date", p);
            result.PersonTotalInfo = DbHelperMySQL.GetValue("select count(*) from t_customer where Username" + users, p);
            List<string> created = new List<string>();
            foreach (DataRow row in DbHelperMySQL.Query("select u.UserName, (select count(*) from t_customer c where c.Username=u.UserName and date(c.Regdate)=@date) from t_user u where u.UserGroup=@group order by u.Tid", p).Tables[0].Rows)
                created.Add(row[0] + ":" + row[1]);
            result.PersonCreatedInfo = string.Join(",", created);
            result.PersonDoneInfo = "已回访: " + DbHelperMySQL.GetValue("select count(*) from t_see where Username" + users + " and date(Seedate)=@date", p);
            result.PersonPendingInfo = "未读通知: " + DbHelperMySQL.GetValue("select count(*) from t_notice where ReadState=0 and Username" + users, p);
            result.OtherInfo = "销售: " + DbHelperMySQL.GetValue("select concat(count(*), ' 笔, ', coalesce(sum(Receivable), 0)) from t_salerecord where Username" + users + " and date(Saledate)=@date", p);
            result.OtherDetailInfo = "收款: " + DbHelperMySQL.GetValue("select coalesce(sum(Money), 0) from t_money where Username" + users + " and date(Paydate)=@date", p);
            return result;
        }
    }
}
