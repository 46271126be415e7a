// Stand-in for ZZ_AppDefine.Object (outside application definitions): the signed-in user and mailbox state.
using System.Data;

namespace ZZ_AppDefine.Object
{
    public static class LoginInfo
    {
        public static string CN = "";
        public static string EmpName = "";
        public static string PassWord = "";
        public static string AUidOfHQ = "";
        public static string AllUidOfHQ = "";
        public static DataSet LoginData = new DataSet();
    }

    public static class MailBoxState
    {
        public static object Current;
        public static int Default = 1;
    }
}
