using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic; 
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.AppDefine.AppCode.Graph;
using ZedGraph;
using ZZControls;  
using LBStack = ZCommons.QCommon.Multil.LBStack;
using Stack = System.Collections.Stack;
using SmartTable = GPZ.AppCommons.QCommon.Table.SmartTable;

namespace Com.TELMEBEX.AppCode.Graph
{
    /// <summary>
    /// 产品类型 产品名称 产品金额 分布统计
    /// </summary>
    public class KHTypeGraph : GraphBase
    {
         #region 成员定义

        /// <summary>
        /// These strings are static, so every KHTypeGraph shares them.
        /// </summary>
        static string rr = "rr";

        static string tkey = "EvdfPvs0o"; 

        static string gkey = "gkey"; 

        private System.Drawing.Color GetColor(int index)
        {
                  
             // Color.Empty reports IsEmpty as true, so callers can use that test to tell "no
             // color" apart from a real color.
             return Color.Empty;
        }
        #endregion 成员定义     
    }
}
