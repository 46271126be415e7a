namespace Com.TELMEBEX
{
    /// <summary>
    /// 全局常量: the user roles (t_user.UserRoleValue) and notice states, and the signed-in user's role.
    /// </summary>
    public static class Globals
    {
        public const string ROLE_MANAGER = "manager";
        public const string ROLE_KEEPER = "keeper";
        public const string ROLE_RENTER = "renter";
        public const string ROLE_CUST = "cust";

        public const string NOTICE_STATE_UNREADING_TEXT = "未读";
        public const string NOTICE_STATE_READED_TEXT = "已读";

        public static string fshUserRole = "";
    }
}
