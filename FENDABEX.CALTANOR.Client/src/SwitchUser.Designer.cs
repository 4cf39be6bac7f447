using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class SwitchUser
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
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Username";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Text = "Password";
            this.txtUsername.Location = new Point(130, 20);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(200, 20);
            this.txtUsername.TabIndex = 0;
            this.txtPassword.Location = new Point(130, 55);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(200, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.PasswordChar = '*';
            this.btnLogin.Location = new Point(130, 95);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(100, 30);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "Login";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.Location = new Point(240, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnLogin;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnCancel);
            this.Name = "SwitchUser";
            this.Text = "Switch User";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private Label label2;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private Button btnLogin;
        private Button btnCancel;
    }
}
