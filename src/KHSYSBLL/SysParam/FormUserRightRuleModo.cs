using System.Collections.Generic;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;

namespace KHSYSBLL.SysParam
{
    /// <summary>
    /// 选择复合权限: lists the right rules to tick.
    /// </summary>
    public class FormUserRightRuleModo : Form
    {
        public object[] GetAgentRightRuleModo(out List<ColumnEntity> list)
        {
            list = new List<ColumnEntity>();
            return new object[0];
        }
    }
}
