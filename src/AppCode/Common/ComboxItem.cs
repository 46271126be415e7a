namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// ComboBox 项 (WinControl.BindCombox)
    /// </summary>
    public class ComboxItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }
}
