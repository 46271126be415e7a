/*
 * Builds the main MDI window and its menu. Each Add call files an item under a top-level group,
 * creating the group on first use. Clicking the item builds a fresh screen through its factory and
 * hands it to Open. Open shows a form directly as an MDI child and wraps any other control in a
 * new child form sized to it. Public static fields hold values shared across screens, such as the
 * paging size and the signed-in user's details.
 */
using System;
using System.Windows.Forms;

namespace Com.TELMEBEX
{
    /// <summary>
    /// 主窗体: the MDI main window; its menu opens every screen, user controls docked in an MDI child.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>Rows a page in the sale screens.</summary>
        public static int PAGE = 20;
        /// <summary>Days the sale date query looks back when it finds nothing.</summary>
        public static int DAY = 1;

        // The signed-in user (set by SignIn).
        public static string UserTid = "";
        public static string UserRoleValue = "";
        public static string UserRoleText = "";
        public static int userrole;
        public static bool isAdmin;
        public static bool can_create_appoint;
        public static int ReceiptPeriod;
        public static Zctm_Dev.Statistic.fmarketing brdcstOffice;

        private readonly MenuStrip menu = new MenuStrip();

        public FormMain()
        {
            // The user name is read once, at construction, so a later change to it does not update
            // the title.
            this.Text = "客户管理系统 - " + ZHKCommons.GlobalInfo.Instance.UserName;
            this.IsMdiContainer = true;
            this.Size = new System.Drawing.Size(1200, 800);
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);
            // Menu order follows call order: groups appear in the order of their first Add, and
            // items in the order they are added.
            Add("客户", "客户查询", () => new Forms.NewSys.UCTel());
            Add("客户", "客户头像", () => new Forms.Customer.FormPic());
            // Object initializers set properties on the new screen before Open receives it.
            Add("客户", "编辑", () => new Forms.NewSys.FormEditNew { ObjTextBox = new TextBox() });
            Add("客户", "回访", () => new Forms.See.FormSee());
            Add("客户", "客户分配", () => new Forms.SeeCustomer.FormSeeCustomer { flag = "客户关注" });
            Add("销售", "销售记录", () => new Forms.Salerecord.UCSalerecord());
            Add("销售", "库存统计", () => new Forms.Static.UCStaticKC());
            Add("销售", "选择产品", () => new Forms.Salerecord.FormSelectProduct());
            Add("销售", "付款方式", () => new Forms.Salerecord.FormPayModo());
            Add("通知", "通知", () => new Forms.Notice.UCNotice());
            Add("通知", "留言", () => new Forms.Message.FormLY());
            Add("短信邮件", "邮箱", () => new Forms.Email.UCEmail());
            Add("短信邮件", "短信模板", () => new Forms.Sms.FormSmsMode());
            Add("短信邮件", "短信类型", () => new Forms.Params.FormSms());
            Add("短信邮件", "邮件设置", () => new Forms.Params.FormEmail());
            Add("短信邮件", "电话设置", () => new Forms.Params.FormTelSet());
            Add("我的", "工作量", () => new Forms.MySpace.FormAllPro());
            Add("我的", "赠品库存明细", () => new Forms.MySpace.FormDetail());
            Add("我的", "我的账户", () => new Forms.Params.FormMyAcc());
            Add("我的", "修改密码", () => new Forms.SysParam.FormPass());
            Add("系统", "用户", () => new Forms.Params.FormUser());
            Add("系统", "部门", () => new Forms.Params.FormGroup());
            Add("系统", "基础数据", () => new Forms.Params.FormBase());
            Add("系统", "标签模板", () => new Forms.Params.FormPrintTemplete());
            Add("系统", "配置", () => new Forms.SysParam.FormSeeTypeSet());
            Add("系统", "模板", () => new Forms.SysParam.FormStencil());
            Add("系统", "帮助", () => new Forms.SysParam.HelpEndForm());
            Add("系统", "网站", () => new Forms.SysParam.FormWeb());
            Add("系统", "数据库设置", () => new Forms.DBForm());
        }

        private void Add(string group, string text, Func<Control> create)
        {
            ToolStripMenuItem top = null;
            // Finds the group by its exact text. The menu is private and only this method adds
            // top-level items, one per distinct group text.
            foreach (ToolStripMenuItem item in menu.Items)
            {
                if (item.Text == group) top = item;
            }
            if (top == null)
            {
                top = new ToolStripMenuItem(group);
                menu.Items.Add(top);
            }
            // The handler calls create on every click, so each click opens a new instance rather
            // than reusing an open one. The item text becomes the caption of any wrapper form.
            top.DropDownItems.Add(text, null, delegate { Open(create(), text); });
        }

        /// <summary>
        /// Opens a screen: a form as an MDI child, a user control docked in a new MDI child.
        /// </summary>
        public Form Open(Control screen, string text)
        {
            Form form = screen as Form;
            if (form == null)
            {
                // A control that is not a form gets a plain wrapper whose client area takes the
                // control's current size before docking fills it; e.g. a 900x600 control opens
                // with a 900x600 client area.
                form = new Form();
                form.Text = text;
                form.ClientSize = screen.Size;
                screen.Dock = DockStyle.Fill;
                form.Controls.Add(screen);
            }
            // MdiParent is set before Show, so the form opens inside this window rather than as a
            // separate top-level window.
            form.MdiParent = this;
            form.Show();
            // Returns the shown form so the caller can keep or close it.
            return form;
        }
    }
}
