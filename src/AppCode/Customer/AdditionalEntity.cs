namespace Com.TELMEBEX.AppCode.Customer
{
    /// <summary>
    /// 客户附件: one row of t_additional. Filepath is the file to upload until it is copied, then
    /// the copy in the file folder.
    /// </summary>
    public class AdditionalEntity
    {
        public string Tid { get; set; }
        public string Seeid { get; set; }
        public string Mainkey { get; set; }
        public string Filename { get; set; }
        public string Filepath { get; set; }
        public string Username { get; set; }
        public string Regdate { get; set; }
    }
}
