/*
 * Lets the signed-in user replace their stored password. OK runs UlozData, which first checks that
 * the old entry equals util.ClsUziv.sHeslo (kept decrypted by Login), then that the new password is
 * non-empty and matches its repeat. It then gets a command from util.PripojDb, updates tuzivatele
 * for util.ClsUziv.iId and commits the command's transaction. Every outcome is reported through
 * util.PisLog, and util.OdpojDb runs on every path. Storno only clears the three boxes and leaves
 * the form open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Drawing;

namespace SkladovaEvidence
{
    /// <summary>
    /// Formulář pro změnu hesla
    /// </summary>
    internal class ZmenaHesla : System.Windows.Forms.Form
    {
        #region Deklarace
        /// <summary>
        /// Shared helper set once by the constructor; it supplies the current user, Sifr, the
        /// connection and logging, so it must be non-null before OK is clicked.
        /// </summary>
        private Util util;
        #endregion

        #region Event Handling
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbHesloPuvodni;
        private System.Windows.Forms.Button btnZobrazit;
        private System.Windows.Forms.Label labHesloZnovu;
        private System.Windows.Forms.Label labHeslo;
        private System.Windows.Forms.TextBox tbHesloZnovu;
        private System.Windows.Forms.TextBox tbHeslo;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZmenaHesla));
            this.label1 = new System.Windows.Forms.Label();
            this.tbHesloPuvodni = new System.Windows.Forms.TextBox();
            this.btnZobrazit = new System.Windows.Forms.Button();
            this.labHesloZnovu = new System.Windows.Forms.Label();
            this.labHeslo = new System.Windows.Forms.Label();
            this.tbHesloZnovu = new System.Windows.Forms.TextBox();
            this.tbHeslo = new System.Windows.Forms.TextBox();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 67;
            this.label1.Text = "Původní heslo:";
            // 
            // tbHesloPuvodni
            // 
            this.tbHesloPuvodni.Location = new System.Drawing.Point(97, 24);
            this.tbHesloPuvodni.MaxLength = 30;
            this.tbHesloPuvodni.Name = "tbHesloPuvodni";
            this.tbHesloPuvodni.Size = new System.Drawing.Size(139, 20);
            this.tbHesloPuvodni.TabIndex = 66;
            this.tbHesloPuvodni.UseSystemPasswordChar = true;
            // 
            // btnZobrazit
            // 
            this.btnZobrazit.Location = new System.Drawing.Point(242, 48);
            this.btnZobrazit.Name = "btnZobrazit";
            this.btnZobrazit.Size = new System.Drawing.Size(56, 23);
            this.btnZobrazit.TabIndex = 65;
            this.btnZobrazit.Text = "Zobrazit";
            this.btnZobrazit.UseVisualStyleBackColor = true;
            this.btnZobrazit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseDown);
            this.btnZobrazit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZobrazit_MouseUp);
            // 
            // labHesloZnovu
            // 
            this.labHesloZnovu.AutoSize = true;
            this.labHesloZnovu.Location = new System.Drawing.Point(22, 80);
            this.labHesloZnovu.Name = "labHesloZnovu";
            this.labHesloZnovu.Size = new System.Drawing.Size(69, 13);
            this.labHesloZnovu.TabIndex = 64;
            this.labHesloZnovu.Text = "Heslo znovu:";
            // 
            // labHeslo
            // 
            this.labHeslo.AutoSize = true;
            this.labHeslo.Location = new System.Drawing.Point(27, 53);
            this.labHeslo.Name = "labHeslo";
            this.labHeslo.Size = new System.Drawing.Size(64, 13);
            this.labHeslo.TabIndex = 63;
            this.labHeslo.Text = "Nové heslo:";
            // 
            // tbHesloZnovu
            // 
            this.tbHesloZnovu.Location = new System.Drawing.Point(97, 77);
            this.tbHesloZnovu.MaxLength = 30;
            this.tbHesloZnovu.Name = "tbHesloZnovu";
            this.tbHesloZnovu.Size = new System.Drawing.Size(139, 20);
            this.tbHesloZnovu.TabIndex = 62;
            this.tbHesloZnovu.UseSystemPasswordChar = true;
            // 
            // tbHeslo
            // 
            this.tbHeslo.Location = new System.Drawing.Point(97, 50);
            this.tbHeslo.MaxLength = 30;
            this.tbHeslo.Name = "tbHeslo";
            this.tbHeslo.Size = new System.Drawing.Size(139, 20);
            this.tbHeslo.TabIndex = 61;
            this.tbHeslo.UseSystemPasswordChar = true;
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(169, 110);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 60;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(64, 110);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 59;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // ZmenaHesla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(310, 156);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbHesloPuvodni);
            this.Controls.Add(this.btnZobrazit);
            this.Controls.Add(this.labHesloZnovu);
            this.Controls.Add(this.labHeslo);
            this.Controls.Add(this.tbHesloZnovu);
            this.Controls.Add(this.tbHeslo);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ZmenaHesla";
            this.Text = "Změna hesla";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Konstruktor formuláře
        /// </summary>
        /// <param name="pUtil">Util</param>
        public ZmenaHesla(Util pUtil)
        {
            // Must run before any handler, because it creates the text boxes and wires the button
            // events.
            InitializeComponent();

            //Util
            util = pUtil;
        }
        #endregion

        #region Ovládací prvky
        private void btnZobrazit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Held together with MouseUp, the new password shows only while the button is pressed;
            // the other two boxes stay masked.
            tbHeslo.UseSystemPasswordChar = false;
        }
        private void btnZobrazit_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            tbHeslo.UseSystemPasswordChar = true;
        }

        private void btnOk_Click(System.Object sender, System.EventArgs e)
        {
            //Ulož
            UlozData();
        }

        private bool UlozData()
        {
            //Deklarace
            int iKrok = 13100;
            string sChyba;
            // Starts as null so the finally block can still pass it to OdpojDb when validation
            // returns before a connection exists.
            SqlCommand vprikaz = null;

            //Kvalifikace
            try
            {
                iKrok = 13101;
                // Login keeps sHeslo decrypted, so the entry is compared as typed.
                if (tbHesloPuvodni.Text != util.ClsUziv.sHeslo)
                {
                    util.PisLog("Chybně vyplněné původní heslo.", true, 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    tbHesloPuvodni.Focus();
                    return false;
                }

                if (tbHeslo.Text == "")
                {
                    //--chybí heslo
                    util.PisLog("Heslo musí být zadané.", true,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    tbHeslo.Focus();
                    return false;
                }
                // Exact string comparison, so differences in letter case or spaces count as a
                // mismatch.
                if (tbHeslo.Text != tbHesloZnovu.Text)
                {
                    //--nesouhlasí hesla
                    util.PisLog("Nesouhlasí heslo a opakované heslo.", true,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    tbHeslo.Focus();
                    return false;
                }

                //Spojení
                iKrok = 13102;
                if (!util.PripojDb(out vprikaz, out sChyba))
                {
                    iKrok = 13103;
                    util.PisLog("Uzivatele " + iKrok.ToString() + ": " + sChyba, true, 
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }

                iKrok = 13104;
                vprikaz.CommandText =
                    "update tuzivatele set HESLO = @heslo where id = @id";
                // Values are passed as parameters rather than joined into the SQL text; the stored
                // value is Sifr of the new password.
                vprikaz.Parameters.Add("@heslo", SqlDbType.VarChar, 200).Value = util.Sifr(tbHeslo.Text);
                vprikaz.Parameters.Add("@id", SqlDbType.Int).Value = util.ClsUziv.iId;
                vprikaz.ExecuteNonQuery();
                // The update is committed on the transaction that PripojDb attached to the
                // command.
                vprikaz.Transaction.Commit();
                util.ClsUziv.sHeslo = tbHeslo.Text;
                // Cleared only after a successful commit, so on any error the user keeps what they
                // typed.
                tbHeslo.Text = tbHesloPuvodni.Text = tbHesloZnovu.Text = "";
                util.PisLog("Změna hesla se podařila.", true,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                //Chyba
                util.PisLog("Změna hesla " + iKrok.ToString() + ". " + ex.ToString(), true,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                util.OdpojDb(vprikaz, null);  
            }
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            tbHeslo.Text = "";
            tbHesloPuvodni.Text = "";
            tbHesloZnovu.Text = "";
        }
        #endregion

        #region Clean Up
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
