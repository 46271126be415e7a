namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// 窗口状态: how a dialog was closed ("OK" when confirmed).
    /// </summary>
    public static class WindowStatus
    {
        public static string FormHelpStatus = "";
        public static string FormSelectProductStatus = "";
    }
}
