using System;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Troduct;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.Product
{
    /// <summary>
    /// 产品资料
    /// </summary>
    public class EntityProduct : CodeTableEntity
    {
        public EntityProduct(string language, string scope)
            : base("t_product", "Productid", false,
                new string[] { "productName", "productCode", "productBarCode", "Kind", "Bigkind", "Bigclass", "Price" },
                new string[] { "名称", "编码", "条码", "种类", "大类", "类别", "价格" }, language, scope)
        {
        }
    }

    public class FormTheProductData : FormCodeTable
    {
        public FormTheProductData(EntityProduct entity) : base(entity, "产品资料")
        {
        }
    }

    public class UCProduct : UserControl
    {
        /// <summary>
        /// Records now as the stock date of kind 1 (opening), 2 (brought in) or 3 (taken out), in the
        /// parameter group 库存日期.
        /// </summary>
        public static void Set_SelectKCDate(int kind)
        {
            DbHelperMySQL.ExecuteSql("insert into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values ('库存日期', @kind, @date) on duplicate key update PARAMVALUE=@date",
                new MySqlParameter("@kind", kind.ToString()), new MySqlParameter("@date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
        }
    }

    /// <summary>
    /// 客户同步: copies the customer's current data into its sale records (Memberid is the customer's Tid).
    /// </summary>
    public static class CustomerSync
    {
        /// <summary>kind 1 the name, 2 the mobile phone, 3 the customer number.</summary>
        public static void Sync(string memberid, int kind)
        {
            string set = kind == 1 ? "s.Custname=c.Cf01" : kind == 2 ? "s.Mobilephone=c.Cf02" : "s.Seeid=c.Seeid, s.Stid=c.Seeid";
            DbHelperMySQL.ExecuteSql("update t_salerecord s join t_customer c on s.Memberid=cast(c.Tid as char) set " + set + " where s.Memberid=@memberid",
                new MySqlParameter("@memberid", memberid));
        }
    }
}
