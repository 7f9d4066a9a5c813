namespace SkladovaEvidence
{
    partial class Login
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnZobrazit = new System.Windows.Forms.Button();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.tbLogin = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ds = new System.Data.DataSet();
            this.tabLogin = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLogin)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(166, 84);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 13;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(61, 84);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZobrazit
            // 
            this.btnZobrazit.Location = new System.Drawing.Point(246, 40);
            this.btnZobrazit.Name = "btnZobrazit";
            this.btnZobrazit.Size = new System.Drawing.Size(55, 23);
            this.btnZobrazit.TabIndex = 11;
            this.btnZobrazit.Text = "Zobrazit";
            this.btnZobrazit.UseVisualStyleBackColor = true;
            this.btnZobrazit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseDown);
            this.btnZobrazit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseUp);
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(114, 41);
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(127, 20);
            this.tbHeslo.TabIndex = 10;
            this.tbHeslo.UseSystemPasswordChar = true;
            this.tbHeslo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbHeslo_KeyDown);
            // 
            // tbLogin
            // 
            this.tbLogin.Location = new System.Drawing.Point(114, 15);
            this.tbLogin.Name = "tbLogin";
            this.tbLogin.Size = new System.Drawing.Size(127, 20);
            this.tbLogin.TabIndex = 9;
            this.tbLogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbLogin_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Heslo:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Přihlašovací jméno:";
            // 
            // ds
            // 
            this.ds.DataSetName = "dsLogin";
            this.ds.Tables.AddRange(new System.Data.DataTable[] {
            this.tabLogin});
            // 
            // tabLogin
            // 
            this.tabLogin.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1});
            this.tabLogin.TableName = "tabLogin";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "login";
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(305, 121);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnZobrazit);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.tbLogin);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Login";
            this.Text = "Login";
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Login_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabLogin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnZobrazit;
        private System.Windows.Forms.TextBox tbHeslo;
        private System.Windows.Forms.TextBox tbLogin;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Data.DataSet ds;
        private System.Data.DataTable tabLogin;
        private System.Data.DataColumn dataColumn1;
    }
}
