namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 列设置: one row of t_column (a field Mapfield of the table Dtable); Fieldvalue carries the
    /// value typed into that field when a list of them is saved.
    /// </summary>
    public class ColumnEntity
    {
        public string Tid { get; set; }
        public string Dtable { get; set; }
        public string Mapfield { get; set; }
        public string Columnname { get; set; }
        public string Columnvalue { get; set; }
        public string Columntype { get; set; }
        public string Alignment { get; set; }
        public string Columnwidth { get; set; }
        public string Isshow { get; set; }
        public string Isneed { get; set; }
        public string Isrepeat { get; set; }
        public string Sortid { get; set; }
        public string Fieldvalue { get; set; }
    }
}
