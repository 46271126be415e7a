/*
 * Builds in code a dialog that lists the modules of JW_SysModuleType, ordered by ModuleID, as
 * check boxes, with OK and Cancel buttons. The constructor keeps the queried table in rules and
 * adds the list items in the same row order, so an item's index is also its row index.
 * GetAgentRightRuleModo relies on that to turn each ticked index back into the module's id and
 * name.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.DBUtility;

namespace KHSYSBLL.SysParam
{
    /// <summary>
    /// 选择复合权限: lists the right rules (the modules of JW_SysModuleType) to tick.
    /// </summary>
    public class FormUserRightRuleModo : Form
    {
        private readonly CheckedListBox clbRule = new CheckedListBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Kept for the dialog's life so that ticked indices map back to rows; its rows must stay
        /// in the order the list was filled.
        /// </summary>
        private readonly DataTable rules;

        public FormUserRightRuleModo()
        {
            this.Text = "选择复合权限";
            this.ClientSize = new System.Drawing.Size(300, 340);
            this.StartPosition = FormStartPosition.CenterParent;
            clbRule.SetBounds(8, 8, 284, 290);
            clbRule.CheckOnClick = true;
            btnOk.Text = "确定";
            btnOk.SetBounds(136, 306, 75, 25);
            // A button with a DialogResult closes a dialog shown by ShowDialog with that result,
            // so no click handler is needed.
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Text = "取消";
            btnCancel.SetBounds(217, 306, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { clbRule, btnOk, btnCancel });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            rules = DbHelperMySQL.Query("select ModuleID, ModuleName from JW_SysModuleType order by ModuleID").Tables[0];
            foreach (DataRow row in rules.Rows)
            {
                clbRule.Items.Add(row["ModuleName"].ToString());
            }
        }

        /// <summary>The names of the ticked rules; list gets each as Mapfield = module id, Fieldvalue = name.</summary>
        public object[] GetAgentRightRuleModo(out List<ColumnEntity> list)
        {
            list = new List<ColumnEntity>();
            List<object> names = new List<object>();
            // CheckedIndices come in ascending order: ticking the first and third items gives
            // entries for the first and third modules by ModuleID.
            foreach (int i in clbRule.CheckedIndices)
            {
                DataRow row = rules.Rows[i];
                // Columnname and Fieldvalue both hold the module name; Mapfield holds the module
                // id as text.
                list.Add(new ColumnEntity { Mapfield = row["ModuleID"].ToString(), Columnname = row["ModuleName"].ToString(), Fieldvalue = row["ModuleName"].ToString() });
                names.Add(row["ModuleName"].ToString());
            }
            return names.ToArray();
        }
    }
}
