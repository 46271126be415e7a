/*
 * Pairs a role id with a module id and an integer RoleOperatorFlag.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// 用户权限
    /// </summary>
    public class RightEntity
    {
        public string RoleId { get; set; }
        public string ModuleId { get; set; }
        public int RoleOperatorFlag { get; set; }
    }
}
