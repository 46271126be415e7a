using System;
using System.Globalization;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.Forms;

namespace Com.TELMEBEX
{
    static class Program
    {
        /// <summary>
        /// Program.exe [user]: checks the database (DBForm when it can't be reached), signs the user in
        /// and opens the main window.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // the culture the program was written for: the dates its SQL formats read as MariaDB expects
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DBSetupService dbSetup = new DBSetupService();
            dbSetup.Initial_DBSetup();
            if (!dbSetup.TestDBConnection())
            {
                dbSetup.OpenDbFrom();
                if (!dbSetup.TestDBConnection()) return;
            }
            if (!SignIn.Login(args.Length > 0 ? args[0] : null))
            {
                MessageBox.Show("用户不存在!");
                return;
            }
            FormMain main = new FormMain();
            FormCommon.ParentForm = main;
            Application.Run(main);
        }
    }
}
