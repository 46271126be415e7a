/*
 * Shows a small tip window with two fixed completion messages in a light blue panel, with no
 * taskbar entry and no control box. Each time the form is activated it sets
 * WindowStatus.FormHelpStatus to "OK", and nothing in this form resets it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.Forms.SysParam
{
    public class HelpEndForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelInfo;
        private System.Windows.Forms.Label labelPrompt;
        private System.Windows.Forms.Label labelDone;
        private System.Windows.Forms.Panel panelContent; 

        /// <summary>
        /// Clean Resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.labelPrompt= new Label();
            this.labelDone = new Label();
            this.panelContent = new Panel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpEndForm));
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new System.Drawing.Point(6, 10);
            this.labelPrompt.Name = "label26";
            this.labelPrompt.Size = new System.Drawing.Size(53, 15);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "label26";
            this.labelDone.AutoSize = true;
            this.labelDone.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDone.Location = new System.Drawing.Point(67, 10);
            this.labelDone.Name = "label26";
            this.labelDone.Size = new System.Drawing.Size(53, 15);
            this.labelDone.TabIndex = 0;
            this.labelDone.Text = "label26";
            this.panelContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            this.panelContent.Controls.Add(this.labelDone);
            this.panelContent.Controls.Add(this.labelPrompt);
            this.panelContent.Location = new System.Drawing.Point(3, 20);
            this.panelContent.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelContent.Name = "panel2";
            this.panelContent.Size = new System.Drawing.Size(144, 40);
            this.panelContent.TabIndex = 11;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(160, 84);
            base.Controls.Add(this.panelContent);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            base.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HelpEndForm";
            this.Text = "Tips";

            this.labelPrompt.Text = "Contoso System, please the current operation is completed !";
            this.labelDone.Text = "Contoso system, you have completed the current operation !";
            this.ShowInTaskbar = false;
            this.ControlBox = false;
            this.HelpButton = false;
            this.Icon = null;

            //set color
            this.labelPrompt.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelDone.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);

            this.Activated += HelpEndForm_Activated;

            
        }

        public HelpEndForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Activated fires whenever the form gains focus, so the status is rewritten on every
        /// activation.
        /// </summary>
        private void HelpEndForm_Activated(object sender, EventArgs e)
        {
            WindowStatus.FormHelpStatus = "OK";
        }
    }
}
