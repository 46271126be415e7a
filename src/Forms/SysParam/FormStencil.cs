/*
 * Shows a small dialog with a text box inside a group box whose caption says the operation is
 * complete, and a Close button whose click closes the form. InitializeComponent applies the form's
 * resources first, so the settings that follow, such as ShowInTaskbar and the null icon, take
 * precedence over them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;
namespace Com.TELMEBEX.Forms.SysParam
{
    public class FormStencil : System.Windows.Forms.Form
    {
        public string PARAMNAME;


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxMain;
        private System.Windows.Forms.TextBox textBoxParam; 
        private System.Windows.Forms.Button buttonClose;

        public FormStencil()
        { 
            InitializeComponent();
        }

        private void OnConfirmClick(object sender, EventArgs e)
        {

            this.Close();
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// code called is used to implement the disposal of resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here; the base class releases
            // the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required designer method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStencil));
            this.components = new System.ComponentModel.Container();
            this.groupBoxMain = new System.Windows.Forms.GroupBox();
            this.textBoxParam = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxMain.SuspendLayout();
            this.SuspendLayout();

            resources.ApplyResources(this, "$this");
            this.groupBoxMain.Text = "Operation complete, please turn off the window.";
            this.ShowInTaskbar = false;
            this.Icon = null;
            // 
            // textBoxParam
            // 
            this.textBoxParam.Location = new System.Drawing.Point(12, 24);
            this.textBoxParam.Name = "textBoxParam";
            this.textBoxParam.Size = new System.Drawing.Size(336, 21);
            // 
            // groupBoxMain
            // 
            this.groupBoxMain.Controls.Add(this.textBoxParam);
            this.groupBoxMain.Location = new System.Drawing.Point(12, 12);
            this.groupBoxMain.Name = "groupBoxMain";
            this.groupBoxMain.Size = new System.Drawing.Size(360, 60);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(292, 82);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.OnCloseClick);
            // 
            // FormStencil
            // 
            this.ClientSize = new System.Drawing.Size(384, 119);
            this.Controls.Add(this.groupBoxMain);
            this.Controls.Add(this.buttonClose);
            this.Name = "FormStencil";
            this.groupBoxMain.ResumeLayout(false);
            this.groupBoxMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
