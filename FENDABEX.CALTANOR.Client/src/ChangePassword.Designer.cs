using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class ChangePassword
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtOldPassword = new TextBox();
            this.txtNewPassword = new TextBox();
            this.txtConfirmPassword = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Current Password";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "New Password";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 93);
            this.label3.Name = "label3";
            this.label3.Text = "Confirm Password";
            this.txtOldPassword.Location = new Point(130, 20);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new Size(200, 20);
            this.txtOldPassword.TabIndex = 0;
            this.txtOldPassword.PasswordChar = '*';
            this.txtNewPassword.Location = new Point(130, 55);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new Size(200, 20);
            this.txtNewPassword.TabIndex = 1;
            this.txtNewPassword.PasswordChar = '*';
            this.txtConfirmPassword.Location = new Point(130, 90);
            this.txtConfirmPassword.Name = "txtConfirmPassword";
            this.txtConfirmPassword.Size = new Size(200, 20);
            this.txtConfirmPassword.TabIndex = 2;
            this.txtConfirmPassword.PasswordChar = '*';
            this.btnSave.Location = new Point(130, 130);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Change";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(240, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 185);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOldPassword);
            this.Controls.Add(this.txtNewPassword);
            this.Controls.Add(this.txtConfirmPassword);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "ChangePassword";
            this.Text = "Change Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtOldPassword;
        private TextBox txtNewPassword;
        private TextBox txtConfirmPassword;
        private Button btnSave;
        private Button btnCancel;
    }
}
