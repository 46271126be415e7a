using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.Salerecord
{
    /// <summary>
    /// Sales records, return records, payments and sales totals are all served from this one
    /// BusinessRule subclass.
    /// </summary>
    public class SalerecordService : BusinessRule
    {
        /// <summary>
        /// These four fields are static, so every SalerecordService instance and every thread
        /// shares them. A value set through one instance stays visible to all others until it is
        /// overwritten.
        /// </summary>
        static string vwhere;

        static string seeid = "";

        static string mainkey = "";

        static string flag = "";

        public DataTable getSalerecordList(int flagPage)
        {                
            return null;
        }

        public DataTable SaleRecord_ExploreList()
        {            
            return null;
        }

        public DataTable GetProductList()
        {        
            return null;
        }

        /// <summary>
        /// The seeid parameter hides the static seeid field. Inside this method the name means the
        /// argument unless it is written as SalerecordService.seeid.
        /// </summary>
        public DataTable getSalerecordListBySeeid(string seeid)
        {        
            return null;
        }

        public DataTable GetSaleHistory_ByProductid(string seeid, string productid)
        {

            return null;
        }

        /// <summary>
        /// The nine labels come as today, month and all-time groups, each in the order receivable,
        /// collections, arrears. They all have the Label type, so a swapped argument still
        /// compiles.
        /// </summary>
        public  void GetSaleStaticInfo(Label lblReceivableToday, Label lblCollectionsToday, Label lblArrearsToday, Label lblReceivableMonth, Label lblCollectionsMonth, Label lblArrearsMonth, Label lblReceivableAll, Label lblCollectionsAll, Label lblArrearsAll, string username)
        {
          
        }

        private string ConvertValue(string value)
        {
            return null;
        }

        public DataTable getSalerecordStatic()
        {            
            return null;
        }

        public SalerecordEntity getSalerecordInfo()
        {        
            return null;
        }

        public  bool AddSalerecord(SalerecordEntity salerecordEntity)
        {

            return true;
        }

        /// <summary>
        /// The vwhere parameter hides the static vwhere field, so here the name refers to the
        /// caller's argument.
        /// </summary>
        public bool deleteSalerecord(string vwhere)
        {
        
            return true;
        }

        public bool UpdateSalerecord(SalerecordEntity objSalerecordEntity)
        {
        
            return true;
        }

        /// <summary>
        /// Static and needs no instance, so it can be called without creating the service.
        /// </summary>
        public static string ToDBC(string input)
        {            
            return null;
        }

        public DataTable GetReturnDataList(string condition)
        {            
            return null;
        }

        public bool InsertReturnData(SalerecordEntity salerecordEntity)
        {
            return true;
        }

        public bool UpdateReturnData(SalerecordEntity salerecordEntity)
        {
            return true;
        }
  
        public bool DeleteReturnData(string cond)
        {
            return true;
        }

        public DataTable SearchMoneyList(string cond)
        {
        
            return null;
        }

        public bool AddMoney(IMoneyEntity moneyEntity)
        {
        
            return true;
        }

        public bool DelMoney(string tid)
        {
        
            return true;
        }

        #region 记录集
        /// <summary>
        /// Here too vwhere means the argument, not the static field.
        /// </summary>
        public int GetRecordCount(string vtable,string vwhere)
        {
            return 0;
        }

        public string GetPageFC()
        {
        
            return null;
        } 
        #endregion
    }


    /// <summary>
    /// Declares no members of its own; everything it offers comes from BusinessRule.
    /// </summary>
    public class IMoneyService : BusinessRule
    {

    }

}
