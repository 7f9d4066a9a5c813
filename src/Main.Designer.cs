namespace SkladovaEvidence
{
    partial class Main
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuPrijem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVydej = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZbozi = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZakaznici = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFyzOsoba = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPravOsoba = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDodavatele = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUzivatele = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNastaveni = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuZmenaHesla = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPrijem,
            this.mnuVydej,
            this.mnuZbozi,
            this.mnuZakaznici,
            this.mnuDodavatele,
            this.mnuUzivatele,
            this.mnuNastaveni,
            this.mnuZmenaHesla});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(541, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuPrijem
            // 
            this.mnuPrijem.Name = "mnuPrijem";
            this.mnuPrijem.Size = new System.Drawing.Size(53, 20);
            this.mnuPrijem.Text = "Příjem";
            this.mnuPrijem.Click += new System.EventHandler(this.mnuPrijem_Click);
            // 
            // mnuVydej
            // 
            this.mnuVydej.Name = "mnuVydej";
            this.mnuVydej.Size = new System.Drawing.Size(48, 20);
            this.mnuVydej.Text = "Výdej";
            this.mnuVydej.Click += new System.EventHandler(this.mnuVydej_Click);
            // 
            // mnuZbozi
            // 
            this.mnuZbozi.Name = "mnuZbozi";
            this.mnuZbozi.Size = new System.Drawing.Size(48, 20);
            this.mnuZbozi.Text = "Zboží";
            this.mnuZbozi.Click += new System.EventHandler(this.mnuZbozi_Click);
            // 
            // mnuZakaznici
            // 
            this.mnuZakaznici.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFyzOsoba,
            this.mnuPravOsoba});
            this.mnuZakaznici.Name = "mnuZakaznici";
            this.mnuZakaznici.Size = new System.Drawing.Size(68, 20);
            this.mnuZakaznici.Text = "Zákazníci";
            // 
            // mnuFyzOsoba
            // 
            this.mnuFyzOsoba.Name = "mnuFyzOsoba";
            this.mnuFyzOsoba.Size = new System.Drawing.Size(180, 22);
            this.mnuFyzOsoba.Text = "Fyzická osoba";
            this.mnuFyzOsoba.Click += new System.EventHandler(this.mnuFyzOsoba_Click);
            // 
            // mnuPravOsoba
            // 
            this.mnuPravOsoba.Name = "mnuPravOsoba";
            this.mnuPravOsoba.Size = new System.Drawing.Size(180, 22);
            this.mnuPravOsoba.Text = "Právnická osoba";
            this.mnuPravOsoba.Click += new System.EventHandler(this.mnuPravOsoba_Click);
            // 
            // mnuDodavatele
            // 
            this.mnuDodavatele.Name = "mnuDodavatele";
            this.mnuDodavatele.Size = new System.Drawing.Size(78, 20);
            this.mnuDodavatele.Text = "Dodavatelé";
            this.mnuDodavatele.Click += new System.EventHandler(this.mnuDodavatele_Click);
            // 
            // mnuUzivatele
            // 
            this.mnuUzivatele.Name = "mnuUzivatele";
            this.mnuUzivatele.Size = new System.Drawing.Size(66, 20);
            this.mnuUzivatele.Text = "Uživatelé";
            this.mnuUzivatele.Click += new System.EventHandler(this.mnuUzivatele_Click);
            // 
            // mnuNastaveni
            // 
            this.mnuNastaveni.Name = "mnuNastaveni";
            this.mnuNastaveni.Size = new System.Drawing.Size(71, 20);
            this.mnuNastaveni.Text = "Nastavení";
            this.mnuNastaveni.Click += new System.EventHandler(this.mnuNastaveni_Click);
            // 
            // mnuZmenaHesla
            // 
            this.mnuZmenaHesla.Name = "mnuZmenaHesla";
            this.mnuZmenaHesla.Size = new System.Drawing.Size(88, 20);
            this.mnuZmenaHesla.Text = "Změna Hesla";
            this.mnuZmenaHesla.Click += new System.EventHandler(this.mnuZmenaHesla_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(541, 69);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "Main";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuPrijem;
        private System.Windows.Forms.ToolStripMenuItem mnuVydej;
        private System.Windows.Forms.ToolStripMenuItem mnuZbozi;
        private System.Windows.Forms.ToolStripMenuItem mnuZakaznici;
        private System.Windows.Forms.ToolStripMenuItem mnuFyzOsoba;
        private System.Windows.Forms.ToolStripMenuItem mnuPravOsoba;
        private System.Windows.Forms.ToolStripMenuItem mnuDodavatele;
        private System.Windows.Forms.ToolStripMenuItem mnuUzivatele;
        private System.Windows.Forms.ToolStripMenuItem mnuNastaveni;
        private System.Windows.Forms.ToolStripMenuItem mnuZmenaHesla;
    }
}
