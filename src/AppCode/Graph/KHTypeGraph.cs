/*
 * Draws a pie chart of customers per value of one t_customer field on a ZedGraph control.
 * ShowGraph clears the pane's curves, reads the counts from StaticCustomer.StaticKHTypeList and
 * adds one slice per row. The slices are coloured from a ten-colour palette that repeats.
 */
using System.Data;
using System.Drawing;
using Com.TELMEBEX.AppCode.Customer;
using System.Windows.Forms;
using System.Collections.Generic; 
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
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

        static string rr = "rr";

        static string tkey = "EvdfPvs0o"; 

        static string gkey = "gkey"; 

        private System.Drawing.Color GetColor(int index)
        {
                  
             // one color a slice, taken in turn from the palette
             return Palette[index % Palette.Length];
        }

        private static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.ForestGreen, Color.Firebrick,
            Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.HotPink, Color.SlateGray, Color.YellowGreen };
        #endregion 成员定义     

        /// <summary>
        /// 客户类型分布: one pie slice a type of StaticKHTypeList(vdata), sized by its count.
        /// </summary>
        public GraphPane ShowGraph(ZedGraphControl zedGraph, string vdata)
        {
            GraphPane pane = zedGraph.GraphPane;
            // Clearing first stops slices from an earlier call from piling up on the same pane.
            pane.CurveList.Clear();
            pane.Title.Text = "客户类型分布";
            DataTable dt = new StaticCustomer().StaticKHTypeList(vdata);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each slice is sized by the row's Counts and labelled with its Khtype value, with
                // no displacement from the centre.
                pane.AddPieSlice(System.Convert.ToDouble(dt.Rows[i]["Counts"]), GetColor(i), 0, dt.Rows[i]["Khtype"].ToString());
            }
            // AxisChange recomputes the layout for the new slices, and Invalidate repaints the
            // control.
            zedGraph.AxisChange();
            zedGraph.Invalidate();
            return pane;
        }
    }
}
