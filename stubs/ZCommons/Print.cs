// Stand-in for ZCommons.QCommon.Print (outside label-print library): label templates kept in a table.
using System.Collections.Generic;
using System.Data;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace ZCommons.QCommon.Print
{
    public enum LABELTYPE
    {
        Product = 0
    }

    public class LabelEntity
    {
        public int Tid;
        public LABELTYPE LabelType;
        public string LabelName = "";
        public string Content = "";
        public string Color1 = "";
        public string Color2 = "";
        public string Productid;

        public override string ToString()
        {
            return LabelName;
        }
    }

    /// <summary>The templates of table t_label.</summary>
    public class LabelService
    {
        public List<LabelEntity> GetLabels()
        {
            List<LabelEntity> list = new List<LabelEntity>();
            foreach (DataRow row in DbHelperMySQL.Query("select * from t_label order by Tid").Tables[0].Rows)
            {
                list.Add(new LabelEntity {
                    Tid = (int)row["Tid"], LabelType = (LABELTYPE)(int)row["LabelType"], LabelName = row["LabelName"].ToString(),
                    Content = row["Content"].ToString(), Color1 = row["Color1"].ToString(), Color2 = row["Color2"].ToString(),
                    Productid = row["Productid"] as string });
            }
            return list;
        }

        /// <summary>Adds the template (Tid 0, which then gets its new Tid) or updates it.</summary>
        public void Save(LabelEntity label)
        {
            MySqlParameter[] p = {
                new MySqlParameter("@Tid", label.Tid), new MySqlParameter("@LabelType", (int)label.LabelType),
                new MySqlParameter("@LabelName", label.LabelName), new MySqlParameter("@Content", label.Content),
                new MySqlParameter("@Color1", label.Color1), new MySqlParameter("@Color2", label.Color2),
                new MySqlParameter("@Productid", label.Productid) };
            if (label.Tid == 0)
            {
                DbHelperMySQL.ExecuteSql("insert into t_label (LabelType, LabelName, Content, Color1, Color2, Productid) values (@LabelType, @LabelName, @Content, @Color1, @Color2, @Productid)", p);
                label.Tid = int.Parse(DbHelperMySQL.GetValue("select max(Tid) from t_label"));
            }
            else
            {
                DbHelperMySQL.ExecuteSql("update t_label set LabelType=@LabelType, LabelName=@LabelName, Content=@Content, Color1=@Color1, Color2=@Color2, Productid=@Productid where Tid=@Tid", p);
            }
        }

        public void Delete(int tid)
        {
            DbHelperMySQL.ExecuteSql("delete from t_label where Tid=@Tid", new MySqlParameter("@Tid", tid));
        }
    }

    public class LabelHelper
    {
    }
}
