/*
 * Lists, adds, updates, resets and removes users in t_user. Add and update share the parameter set
 * built by Params, and both apply coalesce to @UserPass: on update a null password keeps the
 * stored one, and on insert it becomes ''. After an insert, the new Tid is looked up by UserName
 * and stored both in the static User_tid and on the entity, so the Tid found depends on that
 * UserName picking out the new row.
 */
using System.Data;
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class UserManageService : BusinessRule
    {
        /// <summary>
        /// Static: it holds the Tid of the last user added through any instance.
        /// </summary>
        static string User_tid;

        /// <summary>
        /// The users of t_user; condition is the where clause chosen by the caller ("" for all).
        /// </summary>
        public DataTable SearchUserManage(string condition)
        {
            // UserPass is not selected, so this listing does not return passwords.
            string sql = "select Tid, UserName, Nick, Email, Job, UserGroup, UserRole, UserRoleText, UserRoleValue, Memberid, Days from t_user";
            // condition is used as the whole where clause, for example "Tid=7" as FormMyAcc passes
            // it.
            if (!string.IsNullOrEmpty(condition)) sql += " where " + condition;
            return DbHelperMySQL.Query(sql + " order by Tid").Tables[0];
        }

        /// <summary>
        /// Writes the user's fields by Tid; a null UserPass keeps the stored password.
        /// </summary>
        public bool UpdateUserManage(UserEntity userEntity)
        {
            // Returns true only when a row was changed; a Tid that matches no row gives false.
            return DbHelperMySQL.ExecuteSql("update t_user set Memberid=@Memberid, UserName=@UserName, Nick=@Nick, Email=@Email, Job=@Job, UserPass=coalesce(@UserPass, UserPass), UserRole=@UserRole, UserGroup=@UserGroup, Rightscope=@Rightscope, Righttype=@Righttype, UserRoleText=@UserRoleText, UserRoleValue=@UserRoleValue, Days=@Days where Tid=@Tid", Params(userEntity)) > 0;
        }

        /// <summary>
        /// Adds the user; its new Tid is kept in User_tid and set on the entity.
        /// </summary>
        public bool SaveUserManage(UserEntity userEntity)
        {
            // The result of the insert is not checked; success is judged by the lookup that
            // follows.
            DbHelperMySQL.ExecuteSql("insert into t_user (Memberid, UserName, Nick, Email, Job, UserPass, UserRole, UserGroup, Rightscope, Righttype, UserRoleText, UserRoleValue, Days) values (@Memberid, @UserName, @Nick, @Email, @Job, coalesce(@UserPass, ''), @UserRole, @UserGroup, @Rightscope, @Righttype, @UserRoleText, @UserRoleValue, @Days)", Params(userEntity));
            User_tid = DbHelperMySQL.GetValue("select Tid from t_user where UserName=@UserName", new MySqlParameter("@UserName", userEntity.UserName));
            userEntity.Tid = User_tid;
            // An empty Tid means no row was found for that user name, and false is returned.
            return User_tid != "";
        }

        private static MySqlParameter[] Params(UserEntity u)
        {
            return new MySqlParameter[] {
                new MySqlParameter("@Memberid", u.Memberid), new MySqlParameter("@UserName", u.UserName),
                new MySqlParameter("@Nick", u.Nick), new MySqlParameter("@Email", u.Email),
                new MySqlParameter("@Job", u.Job), new MySqlParameter("@UserPass", u.UserPass),
                new MySqlParameter("@UserRole", string.IsNullOrEmpty(u.UserRole) ? "0" : u.UserRole),
                new MySqlParameter("@UserGroup", u.UserGroup), new MySqlParameter("@Rightscope", u.Rightscope),
                new MySqlParameter("@Righttype", u.Righttype), new MySqlParameter("@UserRoleText", u.UserRoleText),
                new MySqlParameter("@UserRoleValue", u.UserRoleValue), new MySqlParameter("@Days", u.Days),
                new MySqlParameter("@Tid", u.Tid) };
        }

        /// <summary>
        /// Resets the password to the empty one a new user starts with.
        /// </summary>
        public bool ResetUserPass(string tid)
        {
            // '' is also what coalesce gives a new user whose UserPass is null.
            return DbHelperMySQL.ExecuteSql("update t_user set UserPass='' where Tid=@Tid", new MySqlParameter("@Tid", tid)) > 0;
        }

        public bool RemoveUser(string tid)
        {
            return DbHelperMySQL.ExecuteSql("delete from t_user where Tid=@Tid", new MySqlParameter("@Tid", tid)) > 0;
        }
    }
}
