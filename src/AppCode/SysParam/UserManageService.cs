using System.Data;
using Com.TELMEBEX.AppCode.User;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// Manages user accounts: search, update, save, password reset and removal.
    /// </summary>
    public class UserManageService : BusinessRule
    {
        /// <summary>
        /// Static, so every UserManageService instance shares this one value.
        /// </summary>
        static string User_tid;

        public DataTable SearchUserManage(string condition)
        {
            return null;
        }

        public bool UpdateUserManage(UserEntity userEntity)
        {
            return true;
        }

        public bool SaveUserManage(UserEntity userEntity)
        {
            return true;
        }

        public bool ResetUserPass(string tid)
        {
            return true;
        }

        public bool RemoveUser(string tid)
        {
            return true;
        }
    }
}
