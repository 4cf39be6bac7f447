using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENDABEX.CALTANOR.Client
{
    partial class ManageExistingUser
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
            this.dgvUsers = new DataGridView();
            this.colFullname = new DataGridViewTextBoxColumn();
            this.colUsername = new DataGridViewTextBoxColumn();
            this.colRole = new DataGridViewTextBoxColumn();
            this.colStatus = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtFirstName = new TextBox();
            this.txtMiddleName = new TextBox();
            this.txtLastName = new TextBox();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.cboRole = new ComboBox();
            this.cboStatus = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.SuspendLayout();
            this.dgvUsers.Location = new Point(20, 20);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.Size = new Size(440, 150);
            this.dgvUsers.TabIndex = 0;
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.ReadOnly = true;
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsers.Columns.AddRange(new DataGridViewColumn[] { this.colFullname, this.colUsername, this.colRole, this.colStatus });
            this.dgvUsers.SelectionChanged += new EventHandler(this.dgvUsers_SelectionChanged);
            this.colFullname.DataPropertyName = "Fullname";
            this.colFullname.HeaderText = "Name";
            this.colFullname.Name = "colFullname";
            this.colUsername.DataPropertyName = "Username";
            this.colUsername.HeaderText = "Username";
            this.colUsername.Name = "colUsername";
            this.colRole.DataPropertyName = "Rolename";
            this.colRole.HeaderText = "Role";
            this.colRole.Name = "colRole";
            this.colStatus.DataPropertyName = "Statusname";
            this.colStatus.HeaderText = "Status";
            this.colStatus.Name = "colStatus";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 188);
            this.label1.Name = "label1";
            this.label1.Text = "First Name";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(20, 223);
            this.label2.Name = "label2";
            this.label2.Text = "Middle Name";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(20, 258);
            this.label3.Name = "label3";
            this.label3.Text = "Last Name";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(20, 293);
            this.label4.Name = "label4";
            this.label4.Text = "Username";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(20, 328);
            this.label5.Name = "label5";
            this.label5.Text = "Password";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(20, 363);
            this.label7.Name = "label7";
            this.label7.Text = "Role";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(20, 398);
            this.label8.Name = "label8";
            this.label8.Text = "Status";
            this.txtFirstName.Location = new Point(130, 185);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(200, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtMiddleName.Location = new Point(130, 220);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new Size(200, 20);
            this.txtMiddleName.TabIndex = 2;
            this.txtLastName.Location = new Point(130, 255);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(200, 20);
            this.txtLastName.TabIndex = 3;
            this.txtUsername.Location = new Point(130, 290);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(200, 20);
            this.txtUsername.TabIndex = 4;
            this.txtPassword.Location = new Point(130, 325);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(200, 20);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.PasswordChar = '*';
            this.cboRole.Location = new Point(130, 360);
            this.cboRole.Name = "cboRole";
            this.cboRole.Size = new Size(200, 21);
            this.cboRole.TabIndex = 6;
            this.cboRole.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRole.Items.AddRange(new object[] { "Administrator", "Data Capture" });
            this.cboStatus.Location = new Point(130, 395);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new Size(200, 21);
            this.cboStatus.TabIndex = 7;
            this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboStatus.Items.AddRange(new object[] { "Active", "Inactive" });
            this.btnSave.Location = new Point(130, 435);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 30);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(240, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(480, 490);
            this.Controls.Add(this.dgvUsers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtMiddleName);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cboRole);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Name = "ManageExistingUser";
            this.Text = "Existing User";
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataGridView dgvUsers;
        private DataGridViewTextBoxColumn colFullname;
        private DataGridViewTextBoxColumn colUsername;
        private DataGridViewTextBoxColumn colRole;
        private DataGridViewTextBoxColumn colStatus;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private TextBox txtFirstName;
        private TextBox txtMiddleName;
        private TextBox txtLastName;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private ComboBox cboRole;
        private ComboBox cboStatus;
        private Button btnSave;
        private Button btnCancel;
    }
}
