/*
 * Holds one record as 23 string fields, each behind a get/set property with no checks or
 * conversion. Amounts, dates and ids therefore all stay text, and any parsing is left to whoever
 * reads them.
 */
namespace Com.TELMEBEX.AppCode.Salerecord
{
    public   class SalerecordEntity
    {
        #region 成员变量
        /// <summary>
        /// Every field starts as null until its property is set. Nothing here supplies an
        /// empty-string default, so readers should allow for null.
        /// </summary>
        private string productid;
private string tid;
private string mobilephone;
private string smscontent;
private string sendstatic;
private string sendDate;
private string savedate;
private string stid;
private string smsfrom;
private string custname;
private string levelname;
/// <summary>
/// Mainkey is only stored here; nothing in this class ties it to any other field.
/// </summary>
private string mainkey;
private string memberid;
private string username;
/// <summary>
/// Receivable, arrears and collections are text, not numbers. Adding or comparing them needs a
/// parse first, and a value such as "12.50" is kept exactly as given.
/// </summary>
private string receivable;
private string arrears;
private string collections;
private string productname;
/// <summary>
/// The date fields (saledate, backdate, regdate, savedate, sendDate) are plain strings too. No
/// format is enforced on them.
/// </summary>
private string saledate;
private string backdate;
private string remark;
private string seeid;
private string regdate;
        #endregion

        /// <summary>
        /// Each property reads and writes its backing field directly. Null or an empty string is
        /// accepted and stored as is, and reading back returns the same reference.
        /// </summary>
        public string Productid
        {
            get { return productid; }
            set { productid = value; }
        }

        public string Tid
        {
            get { return tid; }
            set { tid = value; }
        }

        public string Mobilephone
        {
            get { return mobilephone; }
            set { mobilephone = value; }
        }

        public string Smscontent
        {
            get { return smscontent; }
            set { smscontent = value; }
        }

        public string Sendstatic
        {
            get { return sendstatic; }
            set { sendstatic = value; }
        }

        public string SendDate
        {
            get { return sendDate; }
            set { sendDate = value; }
        }

        public string Savedate
        {
            get { return savedate; }
            set { savedate = value; }
        }

        public string Stid
        {
            get { return stid; }
            set { stid = value; }
        }

        public string Smsfrom
        {
            get { return smsfrom; }
            set { smsfrom = value; }
        }

        public string Custname
        {
            get { return custname; }
            set { custname = value; }
        }

        public string Levelname
        {
            get { return levelname; }
            set { levelname = value; }
        }

        public string Mainkey
        {
            get { return mainkey; }
            set { mainkey = value; }
        }

        public string Memberid
        {
            get { return memberid; }
            set { memberid = value; }
        }

        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        public string Receivable
        {
            get { return receivable; }
            set { receivable = value; }
        }

        public string Arrears
        {
            get { return arrears; }
            set { arrears = value; }
        }

        public string Collections
        {
            get { return collections; }
            set { collections = value; }
        }

        public string Productname
        {
            get { return productname; }
            set { productname = value; }
        }

        public string Saledate
        {
            get { return saledate; }
            set { saledate = value; }
        }

        public string Backdate
        {
            get { return backdate; }
            set { backdate = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }

        public string Seeid
        {
            get { return seeid; }
            set { seeid = value; }
        }

        public string Regdate
        {
            get { return regdate; }
            set { regdate = value; }
        }
    }
}
